using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace BELLERIA.Common.XMLPack
{
    [Serializable]
    public class StringPack
    {
        public virtual string Save()
        {
            string ret = string.Empty;
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                MemoryStream memo = new MemoryStream();
                bf.Serialize(memo, this);
                memo.Position = 0;
                byte[] _byte = memo.ToArray();
                CryptoProvider crypto = new CryptoProvider();
                ret = crypto.Encrypt(Convert.ToBase64String(_byte));
            }
            catch { }
            return ret;
        }
        public virtual object Load(string resource)
        {
            StringPack ret = null;
            if (string.IsNullOrWhiteSpace(resource))
                return ret;

            try
            {
                CryptoProvider crypto = new CryptoProvider();
                resource = crypto.Decrypt(resource);
                byte[] _byte = Convert.FromBase64String(resource);
                MemoryStream memo = new MemoryStream(_byte);
                memo.Position = 0;
                BinaryFormatter bf = new BinaryFormatter();
                ret = (StringPack)bf.Deserialize(memo);
            }
            catch { }
            return ret;
        }
    }
}
