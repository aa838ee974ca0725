/*
 * The licence check (授权代码). A licence is the file license.key beside the program: the vendor's
 * RSA signature (Base64, SHA-256) of this machine's code (GetInfo.GetMcInfo). Only the vendor's
 * private key makes one; the program carries the public key alone. None ships, so the check finds
 * no licence, its callers go on, and the client runs as the free edition; a valid licence would
 * make it the paid edition (ClientConfig.ClientType).
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Common;
using SEO.Seting;

namespace SEO
{
    public static class UpgradeKey
    {
        private const string PublicKey = "<RSAKeyValue><Modulus>p0BQd2Hm36CYwi5+MiXEbVfNPhucNFGR4QA6f4RwrfGBASaZJjulLUho0bcfbjcNmB9yoX5mNEhe00EJrFwIe3jmCMjaFrZ6IEA4IrqLwsUvl413UKaNKqI/Xx4hgktJWJgdDBZz8wU5x5RV9+T9TPiJbsKAFODmJNSrwpdA3zDL84HPeP8Y+JWNHA+Zb7TXxD/3ELkF0xAFGSMFvZRLxJ/RQ5yL5cbbgFauVd0TDj0Oj5oRbVcZaltBgLYbKH62pjuBh3xKUbqq2fHwTADs3p2RivrrjFlE1peHyf2RaEsDm8NtGmUOic7qI9I4ShcU3FdNnUQ/cVpa7LnCE9P8hw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// 验证授权，有效则为收费版
        /// </summary>
        public static bool UpgradeVerify()
        {
            try
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.key");
                if (!File.Exists(file))
                {
                    return false;
                }
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PublicKey);
                    if (!rsa.VerifyData(Encoding.UTF8.GetBytes(GetInfo.GetMcInfo()), "SHA256", Convert.FromBase64String(File.ReadAllText(file).Trim())))
                    {
                        return false;
                    }
                }
                ClientConfig.Instance.ClientType = ClientType.收费版;
                return true;
            }
            catch (Exception ex)
            {
                Logs.Error("授权验证失败", ex);
                return false;
            }
        }
    }
}
