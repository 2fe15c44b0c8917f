/*
 * Creates the Revit family parameters for one TGA number from a configured property set.
 * CreateParameters sets the OmniClass code and adds a new family type named after the product
 * element data, making it current. It then writes the identity parameter and creates one parameter
 * per configured property, reporting progress for each. Property values come either from a mapping
 * expression evaluated on the TGA number or from a literal with %VERSION% replaced.
 */
using System;
using System.Globalization;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Configuration.DataStandards;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.Revit.Families.Properties;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.Revit.Families.Factories.Parameter
{
    public class ParameterFactory : Service, IParameterGenerator
    {
        private readonly ISettings _settings;
        private readonly ILogWriter _logWriter;
        /// <summary>
        /// Passed to every CreateInstanceParameter call together with the string value.
        /// </summary>
        private readonly CultureInfo _vdi3805Culture;

        public ParameterFactory(ISettings settings, ILogWriter logWriter)
        {
            _settings = settings;
            _logWriter = logWriter;
            _vdi3805Culture = new CultureInfo("DE-de");
        }

        public void CreateParameters(Document document, TgaNummer tgaNummer)
        {
            try
            {
                propertyset propertySet = _settings.GetPropertySet(tgaNummer);
                // Without a configured property set, the document is left unchanged.
                if (propertySet is null)
                    return;

                #region SetOmniClass
                // A failure in any of these three setup steps is caught by the outer handler and
                // logged, and then no property parameters are created.
                SetOmniClass(document, propertySet.omniclass);
                #endregion

                #region SetFamilyType
                CreateFamilyType(document, tgaNummer.Produktelementdaten.ToString());
                #endregion

                #region SetFamilyId
                CreateFamilyIdentity(document, tgaNummer);
                #endregion

                int index = 0;
                foreach (property property in propertySet.property)
                {
                    try
                    {
                        // Progress counts from 1: three properties report 1 of 3, 2 of 3 and 3 of
                        // 3.
                        OnProgressChanged(
                            propertySet.property.Length,
                            ++index,
                            string.Format(Resources.ParameterFactory_CreateParameters_CreateProperty, property.name));

                        string value;
                        if (!string.IsNullOrEmpty(property.mapping))
                        {
                            try
                            {
                                // A mapping that throws or yields null gives an empty value, and
                                // the parameter is still created.
                                value = tgaNummer.SolveExpression(property.mapping)?.ToString() ?? string.Empty;
                            }
                            catch (Exception)
                            {
                                value = string.Empty;
                            }
                        }
                        else
                        {
                            value = ProcessValue(property.value);
                        }

                        // Both names must match an enum member exactly, since Enum.Parse is
                        // case-sensitive by default. A mismatch throws, so the parameter is logged
                        // and skipped.
                        GenerationParameterType revitParameterType = (GenerationParameterType)
                            Enum.Parse(typeof(GenerationParameterType), property.type.ToString());
                        BuiltInParameterGroup builtInParameterGroup = (BuiltInParameterGroup)
                            Enum.Parse(typeof(BuiltInParameterGroup), property.group.ToString());

                        RevitApiAbstraction.CreateInstanceParameter(
                            document,
                            property.name,
                            revitParameterType,
                            builtInParameterGroup,
                            value,
                            property.instance,
                            property.reporting,
                            _vdi3805Culture);
                    }
                    catch (ServiceAbortException)
                    {
                        // ServiceAbortException ends the whole run at once, leaves the remaining
                        // properties uncreated and logs nothing.
                        return;
                    }
                    catch (Exception ex)
                    {
                        _logWriter.LogMessage("Fehler beim anlegen des Parameters '" + property.name + "': " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logWriter.LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Creates a string parameter in the identity data group holding GetFamilyId. It passes
        /// false for the two flags that property.instance and property.reporting fill elsewhere.
        /// </summary>
        private void CreateFamilyIdentity(Document document, TgaNummer tgaNummer)
        {
            RevitApiAbstraction.CreateInstanceParameter(
                document,
                _settings.GenerationIdPropertyName,
                GenerationParameterType.String,
                BuiltInParameterGroup.PG_IDENTITY_DATA,
                tgaNummer.GetFamilyId(),
                false,
                false,
                _vdi3805Culture);
        }

        /// <summary>
        /// Null becomes an empty string, and each %VERSION% becomes this assembly's version string.
        /// </summary>
        private string ProcessValue(string value)
        {
            return value
                       ?.Replace("%VERSION%", GetType().Assembly.GetName().Version.ToString())
                   ?? string.Empty;
        }

        /// <summary>
        /// Runs only when the document has an owning family; otherwise nothing is set.
        /// </summary>
        private void SetOmniClass(Document document, string omniClass)
        {
            Family currentFamily = document.OwnerFamily;
            if (currentFamily != null)
                currentFamily.get_Parameter(BuiltInParameter.OMNICLASS_CODE).Set(omniClass);
        }

        /// <summary>
        /// The new type becomes current, so parameter values set afterwards apply to it.
        /// </summary>
        private void CreateFamilyType(Document document, string name)
        {
            FamilyType currentFamilyType = document.FamilyManager.NewType(name);
            document.FamilyManager.CurrentType = currentFamilyType;
        }
    }
}
