/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, keyed by a passphrase. sEncrypt turns
 * UTF-8 text into Base64 ciphertext and sDecrypt reverses it. The two must share the passphrase,
 * the key derivation and the fixed initialization vector, so changing any of these makes earlier
 * ciphertexts undecryptable.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CALVOTRO.Utils {
    internal class Encryption {
        /// <summary>
        /// Shared by both methods; its byte count must be 16 to match Rijndael's default 128-bit
        /// block size, or creating the transform throws.
        /// </summary>
        private static readonly byte[] oInitVectorBytes = Encoding.ASCII.GetBytes( "PLACEHOLDER_IV16" );
        /// <summary>
        /// In bits; GetBytes(256 / 8) asks the derivation for 32 key bytes.
        /// </summary>
        private const int iKeySize = 256;
        /// <summary>
        /// Encrypt
        /// </summary>
        public static string sEncrypt( string sPlainText , string sPassPhrase ) {
            byte[] oPlainTextBytes = Encoding.UTF8.GetBytes( sPlainText );
            // With no salt the derivation is deterministic, which is what lets sDecrypt rebuild
            // the same key from the passphrase alone.
            using ( PasswordDeriveBytes oPassword = new PasswordDeriveBytes( sPassPhrase , null ) ) {
                byte[] oKeyBytes = oPassword.GetBytes( iKeySize / 8 );
                using ( RijndaelManaged oSymmetricKey = new RijndaelManaged( ) ) {
                    oSymmetricKey.Mode = CipherMode.CBC;
                    using ( ICryptoTransform oEncryptor = oSymmetricKey.CreateEncryptor( oKeyBytes , oInitVectorBytes ) ) {
                        using ( MemoryStream oMemoryStream = new MemoryStream( ) ) {
                            using ( CryptoStream oCryptoStream = new CryptoStream( oMemoryStream , oEncryptor , CryptoStreamMode.Write ) ) {
                                oCryptoStream.Write( oPlainTextBytes , 0 , oPlainTextBytes.Length );
                                // Writes the final padded block; without it the last partial block
                                // would be missing from the memory stream.
                                oCryptoStream.FlushFinalBlock( );
                                return Convert.ToBase64String( oMemoryStream.ToArray( ) );
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decrypt
        /// </summary>
        public static string sDecrypt( string sCipherText , string sPassPhrase ) {
            // Input that is not valid Base64 throws FormatException here, before any decryption.
            byte[] oCipherTextBytes = Convert.FromBase64String( sCipherText );
            using ( PasswordDeriveBytes oPassword = new PasswordDeriveBytes( sPassPhrase , null ) ) {
                byte[] oKeyBytes = oPassword.GetBytes( iKeySize / 8 );
                using ( RijndaelManaged oSymmetricKey = new RijndaelManaged( ) ) {
                    oSymmetricKey.Mode = CipherMode.CBC;
                    using ( ICryptoTransform oDecryptor = oSymmetricKey.CreateDecryptor( oKeyBytes , oInitVectorBytes ) ) {
                        using ( MemoryStream oMemoryStream = new MemoryStream( oCipherTextBytes ) ) {
                            using ( CryptoStream oCryptoStream = new CryptoStream( oMemoryStream , oDecryptor , CryptoStreamMode.Read ) ) {
                                // Ciphertext is the plaintext padded up to whole 16-byte blocks,
                                // so its length is an upper bound. A 5-byte plaintext gives 16
                                // cipher bytes and a 16-byte buffer, and the read returns a count
                                // of 5 once padding is removed.
                                byte[] oPlainTextBytes = new byte[oCipherTextBytes.Length];
                                int iDecryptedByteCount = oCryptoStream.Read( oPlainTextBytes , 0 , oPlainTextBytes.Length );
                                return Encoding.UTF8.GetString( oPlainTextBytes , 0 , iDecryptedByteCount );
                            }
                        }
                    }
                }
            }
        }
    }
}
