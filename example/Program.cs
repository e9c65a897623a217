/*
 * Builds a sample pattern instance with five update procedures and two definition attributes. It
 * then reads the level type, transaction key and attribute id, plus an optional definition id,
 * from the command line. It passes all of these to the confirm-event template by property name and
 * renders the generated code to standard output.
 */
using System;

using Artech.TemplateEngine;
using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;

namespace Example
{
	/// <summary>
	/// Does the host's part: gets the template from the factory, hands it its parameters by name
	/// and writes the confirm event to the console.
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			// With fewer than three arguments the usage text goes to standard error and the exit
			// code is 1.
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: Example LEVELTYPE TRNKEY VARDEFINITIONATTRIBUTEID [ATTDEFINITIONID]");
				return 1;
			}
			PXOAVInstance instance = new PXOAVInstance();
			instance.Values.UpdateAttributeString = new ProcedureElement("OAVUpdChr");
			instance.Values.UpdateAttributeNumericInteger = new ProcedureElement("OAVUpdInt");
			instance.Values.UpdateAttributeNumericDecimals = new ProcedureElement("OAVUpdDec");
			instance.Values.UpdateAttributeDate = new ProcedureElement("OAVUpdDte");
			instance.Values.UpdateAttributeMemo = new ProcedureElement("OAVUpdMem");
			// Order matters, because each attribute becomes a trailing ", &Name" argument in this
			// order.
			instance.Definition.Attributes.Add("OAVObjId");
			instance.Definition.Attributes.Add("OAVAttName");
			DktOAVParameters parameters = new DktOAVParameters();
			// The flag follows whether a fourth argument exists, so it stays consistent with
			// attDefinitionId below.
			parameters.HasDefinitionId = args.Length > 3;

			ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("ValuesEditorPXParameterRequestConfirmEvent");
			template.PropertiesObject["oavInstance"] = instance;
			template.PropertiesObject["oavParameters"] = parameters;
			template.PropertiesObject["levelType"] = args[0];
			template.PropertiesObject["callParmValuesTrnKey"] = args[1];
			template.PropertiesObject["varDefinitionAttributeId"] = args[2];
			// Without a fourth argument this property holds null.
			template.PropertiesObject["attDefinitionId"] = (args.Length > 3 ? args[3] : null);
			template.RenderCode(Console.Out);
			return 0;
		}
	}
}
