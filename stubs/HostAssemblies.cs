// Stand-in for the host's template engine (Artech.TemplateEngine) and helper (Artech.Helper)
// assemblies, which can't be had here: only the members that the template calls.
using System;
using System.Collections;
using System.IO;

namespace Artech.TemplateEngine
{
	public class Template
	{
		protected void Write(TextWriter writer, string text)
		{
			writer.Write(text);
		}
	}

	public interface ITemplateInterface
	{
		Artech.Helper.PropertyTable PropertiesObject
		{
			get;
		}

		void RenderCode(TextWriter writer);
	}

	public interface ITemplateInfoInterface
	{
	}

	public interface IMainTemplateInterface
	{
	}
}

namespace Artech.Helper
{
	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
		}
	}

	public class PropertyTable
	{
		private ArrayList properties = new ArrayList();
		private Hashtable values = new Hashtable();

		public ArrayList Properties
		{
			get
			{
				return properties;
			}
		}

		public object this[string key]
		{
			get
			{
				return values[key];
			}
			set
			{
				values[key] = value;
			}
		}
	}
}
