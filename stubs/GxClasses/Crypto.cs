/* Stand-in for the GeneXus .NET runtime (not GeneXus's code or algorithm): keys, Encrypt64/Decrypt64,
   checksums, signed tokens and hashes done with System.Security.Cryptography. The server key comes from
   the setting "ServerKey" (GxSettings). */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
   using GeneXus.Application;

   public static class Crypto
   {
      public static string GetServerKey( ) => GxSettings.Get("ServerKey") ?? "";

      public static string GetEncryptionKey( )
      {
         byte[] b = new byte[16];
         using ( RandomNumberGenerator r = RandomNumberGenerator.Create() ) r.GetBytes(b);
         return Hex(b);
      }

      static string Hex( byte[] b ) => BitConverter.ToString(b).Replace("-", "");

      static byte[] Key( string key ) { using ( SHA256 s = SHA256.Create() ) return s.ComputeHash(Encoding.UTF8.GetBytes(key ?? "")); }

      public static string CheckSum( string value, int length ) { using ( SHA256 s = SHA256.Create() ) return Hex(s.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""))).Substring(0, length); }

      public static string GetEncryptedHash( string value, string key ) { using ( HMACSHA256 h = new HMACSHA256(Key(key)) ) return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""))); }

      /// <summary>
      /// Unlike GeneXus's Encrypt64, which uses Twofish and gives the same text for the same input
      /// and key, this uses AES-256 with a fresh IV, so each call returns a different string;
      /// compare by decrypting, not by the encrypted text.
      /// </summary>
      public static string Encrypt64( string value, string key )
      {
         using ( Aes aes = Aes.Create() )
         {
            aes.Key = Key(key);
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
            byte[] enc = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            byte[] all = new byte[aes.IV.Length + enc.Length];
            aes.IV.CopyTo(all, 0);
            enc.CopyTo(all, aes.IV.Length);
            return Convert.ToBase64String(all);
         }
      }

      /* "" when the text was not encrypted with that key */
      public static string Decrypt64( string value, string key )
      {
         try
         {
            byte[] all = Convert.FromBase64String(value ?? "");
            using ( Aes aes = Aes.Create() )
            {
               aes.Key = Key(key);
               byte[] iv = new byte[16];
               Array.Copy(all, iv, 16);
               aes.IV = iv;
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
            }
         }
         catch ( Exception ) { return ""; }
      }

      public static string UriEncrypt64( string value, string key ) => Encrypt64(value, key).Replace('+', '-').Replace('/', '_').Replace("=", "");

      public static string UriDecrypt64( string value, string key )
      {
         string s = (value ?? "").Replace('-', '+').Replace('_', '/');
         return Decrypt64(s + new string('=', (4 - s.Length % 4) % 4), key);
      }
   }
}
