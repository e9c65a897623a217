/*
 * Generates one line of procedure-call code plus a Return for a value-editing event. Six inputs
 * are read from a per-instance property table, and the value of levelType chooses both the
 * procedure and the control variable that the call passes. Descriptive settings such as directory,
 * language and description are kept in static fields, so a setter on one instance changes them for
 * every instance. The factory at the end is the only shown way to obtain this template from a name
 * string.
 */
using System;
using System.Resources;
using System.ComponentModel;

using Artech.Helper;
using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;

namespace Artech.TemplateEngine
{
	[Serializable]
	public class ValuesEditorPXParameterRequestConfirmEvent: Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
	{
		/// <summary>
		/// Static, so changing DirectoryName through any instance also changes what every other
		/// instance returns.
		/// </summary>
		static private string myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for XTilo\DktCompiler\PXOAV\";
		static public string myLanguageString = "C#";
		static public string myDescription = "Levels for Smart Device";
		static public string myTargetLanguage = "GX";
		/// <summary>
		/// Each instance gets its own fresh table, holding all six keys registered by
		/// CreatePropertiesTable.
		/// </summary>
		protected Artech.Helper.PropertyTable m_Properties = CreatePropertiesTable();

		public ValuesEditorPXParameterRequestConfirmEvent()
		{
		}

		public virtual bool IsMainTemplate
		{
			get
			{
				return true;
			}
		}

		public virtual string DirectoryName
		{
			get
			{
				return myDirectoryName;
			}
			set
			{
				myDirectoryName = value;
			}
		}

		public virtual string LanguageString
		{
			get
			{
				return myLanguageString;
			}
			set
			{
				myLanguageString = value;
			}
		}

		public virtual string Description
		{
			get
			{
				return myDescription;
			}
			set
			{
				myDescription = value;
			}
		}

		public virtual string TargetLanguage
		{
			get
			{
				return myTargetLanguage;
			}
			set
			{
				myTargetLanguage = value;
			}
		}

		public virtual Artech.Helper.PropertyTable PropertiesObject
		{
			get
			{
				return m_Properties;
			}
			set
			{
				m_Properties = value;
			}
		}

		[ Description("")
		]
		public virtual PXOAVInstance oavInstance
		{
			get
			{
				// The getters cast whatever is stored under the key. The key string must match the
				// one registered in CreatePropertiesTable.
				return (PXOAVInstance )m_Properties["oavInstance"];
			}
			set
			{
				m_Properties["oavInstance"] = value;
			}
		}

		[ Description("")
		]
		public virtual DktOAVParameters oavParameters
		{
			get
			{
				return (DktOAVParameters )m_Properties["oavParameters"];
			}
			set
			{
				m_Properties["oavParameters"] = value;
			}
		}

		[ Description("")
		]
		public virtual string callParmValuesTrnKey
		{
			get
			{
				return (string )m_Properties["callParmValuesTrnKey"];
			}
			set
			{
				m_Properties["callParmValuesTrnKey"] = value;
			}
		}

		[ Description("")
		]
		public virtual string attDefinitionId
		{
			get
			{
				return (string )m_Properties["attDefinitionId"];
			}
			set
			{
				m_Properties["attDefinitionId"] = value;
			}
		}

		[ Description("")
		]
		public virtual string varDefinitionAttributeId
		{
			get
			{
				return (string )m_Properties["varDefinitionAttributeId"];
			}
			set
			{
				m_Properties["varDefinitionAttributeId"] = value;
			}
		}

		[ Description("")
		]
		public virtual string levelType
		{
			get
			{
				return (string )m_Properties["levelType"];
			}
			set
			{
				m_Properties["levelType"] = value;
			}
		}

		/// <summary>
		/// Replaces the table with a new one, which discards every value set through the six
		/// properties.
		/// </summary>
		public virtual void CreateEmptyPropertiesTable()
		{
			m_Properties = CreatePropertiesTable();
		}

		/// <summary>
		/// The output depends on oavInstance, oavParameters and levelType, and RenderCode
		/// dereferences the first two.
		/// </summary>
		public virtual void RenderCode(System.IO.TextWriter writer)
		{
			ProcedureElement edtProc = null;
			string edtControl = "";
			// ComboBox and RadioButton call the same procedure as Character and differ only in the
			// control variable. If levelType matches no case, edtProc stays null and edtControl
			// stays empty.
			switch (levelType)
			{
				case "Character": edtProc = oavInstance.Values.UpdateAttributeString; edtControl = "OAVCtlEdtChr500"; break;
				case "NumericInteger": edtProc = oavInstance.Values.UpdateAttributeNumericInteger; edtControl = "OAVCtlEdtNum5"; break;
				case "NumericDecimals": edtProc = oavInstance.Values.UpdateAttributeNumericDecimals; edtControl = "OAVCtlEdtNum12_2"; break;
				case "Date": edtProc = oavInstance.Values.UpdateAttributeDate; edtControl = "OAVCtlEdtDte"; break;
				case "Memo": edtProc = oavInstance.Values.UpdateAttributeMemo; edtControl = "OAVCtlEdtMem"; break;
				case "ComboBox": edtProc = oavInstance.Values.UpdateAttributeString; edtControl = "OAVCtlCmbValueCode"; break;
				case "RadioButton": edtProc = oavInstance.Values.UpdateAttributeString; edtControl = "OAVCtlRadValueCode"; break;
			}


			// For example, with levelType "Date" and HasDefinitionId true, the output is the
			// procedure's full name followed by ".Call(" + key + " ,&" + attDefinitionId + ",&" +
			// varDefinitionAttributeId + ", &OAVCtlEdtDte" + the definition's parameter text +
			// ")", a CRLF, then "Return".
			Write(writer, ObjectNames.ProcedureFullName(edtProc));
			Write(writer, ".Call(");
			Write(writer, callParmValuesTrnKey);
			Write(writer, " ");
			Write(writer, ",&");
			// With a definition id, both attDefinitionId and varDefinitionAttributeId are passed
			// as & arguments. Without one, only varDefinitionAttributeId is passed, and the next
			// write adds nothing.
			Write(writer, (oavParameters.HasDefinitionId ? attDefinitionId : varDefinitionAttributeId));
			Write(writer, (oavParameters.HasDefinitionId ? ",&" + varDefinitionAttributeId : ""));
			Write(writer, ", &");
			Write(writer, edtControl);
			Write(writer, GlobalOAV.ParmDefinitionAttributesAsVariables(oavInstance.Definition));
			Write(writer, ")\r\nReturn\r\n");
		}

		public virtual void DisposeDomain()
		{
		}

		/// <summary>
		/// Registers the six property names with their types. The typed accessors above depend on
		/// these names.
		/// </summary>
		private static Artech.Helper.PropertyTable CreatePropertiesTable()
		{
			Artech.Helper.PropertyTable propTable = new Artech.Helper.PropertyTable();
			Artech.Helper.PropertySpec prop = new Artech.Helper.PropertySpec("oavInstance", typeof ( PXOAVInstance), "", "");
			propTable.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("oavParameters", typeof ( DktOAVParameters), "", "");
			propTable.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("callParmValuesTrnKey", typeof ( string), "", "");
			propTable.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("attDefinitionId", typeof ( string), "", "");
			propTable.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("varDefinitionAttributeId", typeof ( string), "", "");
			propTable.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("levelType", typeof ( string), "", "");
			propTable.Properties.Add(prop);
			return propTable;
		}
	}

	[Serializable]
	public class TemplatesClassesFactory
	{
		/// <summary>
		/// The private constructor means the class is used only through its static method.
		/// </summary>
		private TemplatesClassesFactory()
		{
		}

		/// <summary>
		/// Matching is exact and case-sensitive. Any other name returns null, so callers must check
		/// the result.
		/// </summary>
		public static Template GetTemplateInstance(string templateName)
		{
			if (templateName == "ValuesEditorPXParameterRequestConfirmEvent")
			{
				return new ValuesEditorPXParameterRequestConfirmEvent();
			}
			return null;
		}
	}
}
