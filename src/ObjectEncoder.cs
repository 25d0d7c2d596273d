/*
 * Converts objects to and from bytes with BinaryFormatter, to and from XML text with
 * XmlSerializer, and images to and from their encoded bytes. Every method returns null for null
 * input, and Parse also returns null for an empty string. The Try variants turn any exception into
 * a fallback value. Deserialize and Clone attach LoadAssembly to AssemblyResolve only while the
 * formatter runs, and they attach AddInDeserializationBinder when the static POSAddIn flag is set,
 * so that flag must be set before either call.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Xml.Serialization;
using System.Drawing;

using System.Reflection;

namespace MELDADEX.APP.Common
{
    public static class ObjectEncoder
    {
        // Encode object
        public static byte[] Serialize(object obj)
        {
            if (obj != null)
                using (MemoryStream ms = new MemoryStream())
                {
                    (new BinaryFormatter()).Serialize(ms, obj);

                    return ms.ToArray();
                }
            else return null;
        }

        //Decode object
        public static object Deserialize(byte[] obj)
        {
            if (obj != null)
                using (MemoryStream m = new MemoryStream(obj))
                {
                    // The handler is attached only for this call and detached in finally, even
                    // when deserialization throws, so it does not stay attached after the call
                    // returns.
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(LoadAssembly);
                    try
                    {
                        BinaryFormatter f = new BinaryFormatter();

                        // Special binder for add-ins from other applications
                        if (POSAddIn)
                            f.Binder = new AddInDeserializationBinder();

                        return f.Deserialize(m);
                    }
                    finally
                    {
                        // A new delegate instance still detaches the handler, because delegates
                        // compare equal by target and method.
                        AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(LoadAssembly);
                    }
                }
            else return null;
        }


        private static Assembly LoadAssembly(object sender, ResolveEventArgs args)
        {
            try
            {
                // Loads the requested assembly by its name. If that fails or yields null, the
                // executing assembly is returned instead, so type lookup continues against this
                // one.
                Assembly a = Assembly.Load(args.Name);
                if (a != null) return a;
            }
            catch (Exception) { }

            return Assembly.GetExecutingAssembly();
        }

        // Deep copy object
        public static object Clone(object obj)
        {
            if (obj != null)
                using (MemoryStream ms = new MemoryStream())
                {
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(LoadAssembly);
                    try
                    {
                        BinaryFormatter f = new BinaryFormatter();

                        // Special binder for add-ins from other applications
                        if (POSAddIn)
                            f.Binder = new AddInDeserializationBinder();

                        // Clone serializes and deserializes with the same formatter, so the deep
                        // copy passes through the same binder and resolver as Deserialize.
                        f.Serialize(ms, obj);

                        // Serialize leaves the stream positioned at its end, so it must be rewound
                        // or Deserialize would find no data.
                        ms.Position = 0;

                        return f.Deserialize(ms);
                    }
                    finally
                    {
                        AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(LoadAssembly);
                    }
                }
            else return null;
        }


        //////////////////////////// OBJECTS TO XML STRING AND BACK
        // This is for passing objects in Non-Com function

        // Convert object to string
        public static string ToString(object obj)
        {
            if (obj != null)
                using (StringWriter sw = new StringWriter(CultureInfo.InvariantCulture))
                {
                    // The serializer is built from the runtime type, so Parse needs that same type
                    // to read the text back.
                    XmlSerializer xs = new XmlSerializer(obj.GetType());
                    xs.Serialize(sw, obj);

                    return sw.ToString();
                }
            else return null;
        }

        // Parse string and return an object
        public static object Parse(string obj, Type type)
        {
            if (String.IsNullOrEmpty(obj)) return null;

            using (StringReader sr = new StringReader(obj))
            {
                XmlSerializer xs = new XmlSerializer(type);
                return xs.Deserialize(sr);
            }
        }

        // Attempt to parse string and return an object, return err on error
        public static object TryParse(string obj, Type type, object err)
        {
            // Any failure, including malformed XML or a type mismatch, yields err instead of an
            // exception.
            try { return ObjectEncoder.Parse(obj, type); }
            catch { return err; }
        }

        // Shortcut for encoding image
        public static byte[] EncodeImage(Image obj)
        {
            if (obj != null)
                using (MemoryStream ms = new MemoryStream())
                {
                    // Saving in RawFormat writes the image in the format recorded on the image
                    // itself.
                    obj.Save(ms, obj.RawFormat);

                    return ms.ToArray();
                }
            else return null;
        }

        // Shortcut for decoding buffer to image
        public static Image DecodeImage(byte[] obj)
        {
            // The image reads from its stream for as long as it lives, so the stream is left open.
            if (obj != null)
                return Image.FromStream(new MemoryStream(obj));
            else return null;
        }

        // Attempt to decode image and return null on error
        public static Image TryDecodeImage(byte[] obj)
        {
            // Also returns null for null input, so a null result means either no data or data that
            // could not be decoded.
            try { return ObjectEncoder.DecodeImage(obj); }
            catch { return null; }
        }

        /// <summary>
        /// Deserialize and Clone read this on every call to decide whether to attach the add-in
        /// binder. As a public static field, it is shared by every caller in the process.
        /// </summary>
        public static bool POSAddIn = false;
    }
}
