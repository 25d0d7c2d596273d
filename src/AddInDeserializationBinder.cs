using System;
using System.Runtime.Serialization;

namespace MELDADEX.APP.Common
{
    // This binder is mainly for POS type objects. It resolves each type
    // by its type name and assembly name.

    class AddInDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null, rather than throwing, when the named type cannot be
            // found.
            return Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
        }
    }
}
