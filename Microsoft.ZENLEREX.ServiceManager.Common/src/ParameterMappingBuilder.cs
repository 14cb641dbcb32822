/*
 * Builds the XML text of a runbook parameter mapping. The constructor creates the root element
 * with the runbook id. Each AddInRunbookParameterItem call appends one input parameter whose value
 * is a context path into a class property. ToString then serializes the result behind an XML
 * declaration.
 */
using System;
using System.Xml.Linq;

namespace Microsoft.ZENLEREX.ServiceManager.Common
{
    public class ParameterMappingBuilder
    {
        private const string DirectionIn = "In";
        private readonly XElement _parameterMapping;

        /// <summary>
        /// The constructor adds this list to the root before RunbookId, so items appended later
        /// stay inside ParameterList, ahead of RunbookId.
        /// </summary>
        private readonly XElement _parameterList;

        public ParameterMappingBuilder(Guid runbookId)
        {
            var xsi = (XNamespace) "http://www.w3.org/2001/XMLSchema-instance";
            var xsd = (XNamespace) "http://www.w3.org/2001/XMLSchema";
            var xsiAttribute = new XAttribute(XNamespace.Xmlns + "xsi", xsi);
            var xsdAttribute = new XAttribute(XNamespace.Xmlns + "xsd", xsd);


            _parameterMapping = new XElement("ParameterMapping");
            _parameterMapping.Add(xsiAttribute);
            _parameterMapping.Add(xsdAttribute);

            _parameterList = new XElement("ParameterList");
            _parameterMapping.Add(_parameterList);

            // XElement writes this Guid in its hyphenated form, unlike the N format used for item
            // ids.
            _parameterMapping.Add(new XElement("RunbookId", runbookId));
        }

        public void AddInRunbookParameterItem(string name, string className, string propertyName, Guid id)
        {
            var runbookParameterItem = new XElement("RunbookParameterItem");
            runbookParameterItem.Add(new XElement("Name", name));
            // The N format gives 32 hex digits with no hyphens.
            runbookParameterItem.Add(new XElement("Id", id.ToString("N")));
            runbookParameterItem.Add(new XElement("Type", "String"));
            runbookParameterItem.Add(new XElement("Value", GetValue(className, propertyName)));
            runbookParameterItem.Add(new XElement("Direction", DirectionIn));
            runbookParameterItem.Add(new XElement("ContextInfo", "Root"));

            _parameterList.Add(runbookParameterItem);
        }

        private static string GetValue(string className, string propertyName)
        {
            // For example, ("System.WorkItem.ServiceRequest", "Title") gives
            // $Context/Property[Type='System.WorkItem.ServiceRequest']/Title$. Both arguments are
            // inserted as given.
            return string.Format("$Context/Property[Type='{0}']/{1}$", className, propertyName);
        }

        public override string ToString()
        {
            // The declaration's quotes are switched to double quotes. The output reflects every
            // item added so far, so calling this again after adding items includes them.
            return (@"<?xml version='1.0' encoding='utf-16'?>".Replace("'", "\"")) + Environment.NewLine + _parameterMapping;
        }
    }
}
