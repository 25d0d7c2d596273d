/*
 * Disposes an object's disposable property values; DeepDispose then also disposes the object
 * itself. Each property is handled in its own try block, so a getter or Dispose call that throws
 * is skipped and the remaining properties are still processed.
 */
using System;
using System.Linq;

namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// 
    /// </summary>
    public static class ObjectDisposer
    {
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        public static void DisposeProperties(object obj)
        {
            if(obj == null)
                return;

            var type = obj.GetType();

            // Type.GetProperties() returns public static as well as instance properties; an
            // indexer throws on GetValue and falls into the catch.
            foreach (var property in type.GetProperties())
            {
                try
                {
                    // Tests the declared type only: a property typed as object, or as IDisposable
                    // itself, is skipped whatever it holds, because an interface type does not
                    // list itself among its interfaces.
                    if (property.PropertyType.GetInterfaces().Contains(typeof(IDisposable)))
                    {
                        var disposableProperty = property.GetValue(obj) as IDisposable;

                        if (disposableProperty == null)
                            continue;

                        disposableProperty.Dispose();
                    }
                }
                catch { }
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        public static void DeepDispose(object obj)
        {
            DisposeProperties(obj);
            var disposable = obj as IDisposable;
            if(disposable == null)
                return;
            disposable.Dispose();
        } 
        #endregion Public methods
    }
}
