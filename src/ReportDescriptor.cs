/*
 * Holds descriptive data for one report: its number, name, file name, template and version, plus
 * an optional application name. The constructors set every field and the properties only read them
 * back, so a descriptor does not change after it is built.
 */
using System;

namespace MELDADEX.APP.Common
{
	[Serializable()]
	public class ReportDescriptor
	{
		#region Constructors
		public ReportDescriptor(int number,
                                String name,
                                String filename,
                                String template,
                                Version version)
		{
			_number = number;
			_name = name;
			_filename = filename;
			_template = template;
			_version = version;
		}

        /// <summary>
        /// Runs the five-argument constructor first, then records the application name. Descriptors
        /// built without it keep a null application.
        /// </summary>
        public ReportDescriptor(int number,
                                String name,
                                String filename,
                                String template,
                                Version version,
                                String app)
            : this(number, name, filename, template, version)
        {
            _app = app;
        }

		#endregion

		#region Properties
		public int Number
		{
			get { return _number; }
		}

		public String Name
		{
			get { return _name; }
		}

		public String FileName
		{
			get { return _filename; }
		}

		public String Template
		{
			get { return _template; }
		}

		public Version Version
		{
			get { return _version; }
		}

		/// <summary>
		/// Name of application that contains the report template.
		/// </summary>
        public String Application
        {
            // Returns null when the five-argument constructor was used.
            get { return _app; }
        }
        #endregion

        #region Fields

        int _number;
		String _name;
		String _filename;
		String _template;
		Version _version;
        String _app;
        #endregion
    }
}
