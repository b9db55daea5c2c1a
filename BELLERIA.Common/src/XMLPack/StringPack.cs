/*
 * Turns a StringPack object graph into encrypted text and back. Save runs BinaryFormatter into a
 * memory buffer, Base64-encodes the bytes and passes them to CryptoProvider.Encrypt, while Load
 * undoes those steps in reverse order. Load installs PackBinder so that only types passing its
 * checks can be rebuilt. A refused type, like any decrypt or decode failure, ends in the catch and
 * makes Load return null, just as a failing Save returns an empty string.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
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
                // Base64 encoding comes before encryption, so Load must decrypt first and decode
                // second.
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
                bf.Binder = new PackBinder(GetType().Assembly);
                // A graph whose root is not a StringPack fails this cast, is caught and also makes
                // Load return null.
                ret = (StringPack)bf.Deserialize(memo);
            }
            catch { }
            return ret;
        }

        private sealed class PackBinder : SerializationBinder
        {
            private readonly Assembly _own;
            public PackBinder(Assembly own) { _own = own; }
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Type not allowed: " + typeName);
                return type;
            }
            private bool IsAllowed(Type type)
            {
                // Arrays and generic instances are judged by their element type and type
                // arguments. For example, List<string> passes because string passes and the open
                // List<> lives in System.Collections.Generic of the core assembly.
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsAllowed(arg)) return false;
                    type = type.GetGenericTypeDefinition();
                }
                if (type.Assembly == typeof(StringPack).Assembly || type.Assembly == _own) return true;
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Nullable<>))
                    return true;
                // Any other core-library type outside System.Collections.Generic is refused.
                return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
            }
        }
    }
}
