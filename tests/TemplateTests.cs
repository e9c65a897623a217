/*
 * Tests the confirm-event template by building it with fixed names, rendering it into a string and
 * comparing the whole generated text. The theory maps each level type to its expected update
 * procedure and edit control. The facts cover the definition-id flag, an unknown level type, the
 * factory lookup and resetting the property table.
 */
using System.IO;

using Artech.TemplateEngine;
using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;
using Xunit;

namespace Tests
{
	public class TemplateTests
	{
		/// <summary>
		/// Key, definition id and attribute id are fixed as "Key", "DefId" and "AttId".
		/// attDefinitionId is always set, so the flag alone decides whether it appears in the call.
		/// </summary>
		private static ITemplateInterface NewTemplate(string levelType, bool hasDefinitionId)
		{
			PXOAVInstance instance = new PXOAVInstance();
			instance.Values.UpdateAttributeString = new ProcedureElement("UpdChr");
			instance.Values.UpdateAttributeNumericInteger = new ProcedureElement("UpdInt");
			instance.Values.UpdateAttributeNumericDecimals = new ProcedureElement("UpdDec");
			instance.Values.UpdateAttributeDate = new ProcedureElement("UpdDte");
			instance.Values.UpdateAttributeMemo = new ProcedureElement("UpdMem");
			instance.Definition.Attributes.Add("A");
			instance.Definition.Attributes.Add("B");
			DktOAVParameters parameters = new DktOAVParameters();
			parameters.HasDefinitionId = hasDefinitionId;

			ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("ValuesEditorPXParameterRequestConfirmEvent");
			template.PropertiesObject["oavInstance"] = instance;
			template.PropertiesObject["oavParameters"] = parameters;
			template.PropertiesObject["callParmValuesTrnKey"] = "Key";
			template.PropertiesObject["attDefinitionId"] = "DefId";
			template.PropertiesObject["varDefinitionAttributeId"] = "AttId";
			template.PropertiesObject["levelType"] = levelType;
			return template;
		}

		private static string Render(ITemplateInterface template)
		{
			StringWriter writer = new StringWriter();
			template.RenderCode(writer);
			return writer.ToString();
		}

		/// <summary>
		/// ComboBox and RadioButton expect the string procedure, like Character, and differ only in
		/// their control.
		/// </summary>
		[Theory]
		[InlineData("Character", "UpdChr", "OAVCtlEdtChr500")]
		[InlineData("NumericInteger", "UpdInt", "OAVCtlEdtNum5")]
		[InlineData("NumericDecimals", "UpdDec", "OAVCtlEdtNum12_2")]
		[InlineData("Date", "UpdDte", "OAVCtlEdtDte")]
		[InlineData("Memo", "UpdMem", "OAVCtlEdtMem")]
		[InlineData("ComboBox", "UpdChr", "OAVCtlCmbValueCode")]
		[InlineData("RadioButton", "UpdChr", "OAVCtlRadValueCode")]
		public void EachLevelTypeCallsItsProcedureWithItsControl(string levelType, string procedure, string control)
		{
			// For example, Date expects "UpdDte.Call(Key ,&AttId, &OAVCtlEdtDte, &A, &B)" followed
			// by CRLF, "Return" and CRLF. The uneven spacing around the commas is part of the
			// expected text.
			Assert.Equal(procedure + ".Call(Key ,&AttId, &" + control + ", &A, &B)\r\nReturn\r\n", Render(NewTemplate(levelType, false)));
		}

		[Fact]
		public void DefinitionIdComesBeforeAttributeId()
		{
			// With the flag set, "&DefId," is inserted directly before "&AttId".
			Assert.Equal("UpdDte.Call(Key ,&DefId,&AttId, &OAVCtlEdtDte, &A, &B)\r\nReturn\r\n", Render(NewTemplate("Date", true)));
		}

		[Fact]
		public void UnmatchedLevelTypeLeavesProcedureAndControlEmpty()
		{
			// An unknown level type leaves both the procedure name and the control empty, but the
			// call line is still emitted.
			Assert.Equal(".Call(Key ,&AttId, &, &A, &B)\r\nReturn\r\n", Render(NewTemplate("Blob", false)));
		}

		[Fact]
		public void FactoryKnowsOnlyItsOwnTemplate()
		{
			Assert.IsType<ValuesEditorPXParameterRequestConfirmEvent>(TemplatesClassesFactory.GetTemplateInstance("ValuesEditorPXParameterRequestConfirmEvent"));
			// An unknown name gives null, so NewTemplate's cast would yield a null template.
			Assert.Null(TemplatesClassesFactory.GetTemplateInstance("Other"));
		}

		[Fact]
		public void CreateEmptyPropertiesTableForgetsParameters()
		{
			ValuesEditorPXParameterRequestConfirmEvent template = new ValuesEditorPXParameterRequestConfirmEvent();
			template.levelType = "Date";
			// Setting the field makes the same value readable through the property table.
			Assert.Equal("Date", template.PropertiesObject["levelType"]);
			template.CreateEmptyPropertiesTable();
			// After the reset the field reads null, so values set before
			// CreateEmptyPropertiesTable are lost.
			Assert.Null(template.levelType);
		}
	}
}
