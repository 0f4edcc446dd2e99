/*
 * A modal dialog that lists form types whose bound entity matches the lookup field's entity and
 * returns the chosen Type through Value after OK. On load it scans the first .EXE found under the
 * active project's debug path; the Browse button scans a file the user picks and appends its
 * matches to the same grid. Each scan loads the assembly through a temporary AppDomain, finds the
 * designed form by name, then filters that assembly's types by the base type given to the
 * constructor. Query forms are instantiated with a null ObjectContext and compared through their
 * BindingSource property, and CRUD forms through the UBNMaster navigator's DataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TalnoTor.Windows.Forms;
using System.Reflection;
using System.Data.Objects;
using TalnoTor.Configuration.DesignTime;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Editor do seletor de formulários
    /// </summary>
    internal partial class IxtelixFormPickerEditor : Form
    {
        #region Variables
            /// <summary>
            /// Its DataSource must be a BindingSource whose own DataSource is a Type; that Type is
            /// the entity every candidate form is compared against.
            /// </summary>
            private TalnoTor.Windows.Forms.IxtelixLookupFieldBase _lookupField;
            /// <summary>
            /// Base type that decides which matcher runs: only IxtelixFormQueryBase and
            /// IxtelixFormCrudBase produce results.
            /// </summary>
            private Type _formBaseType;
            /// <summary>
            /// Stays null unless OK is clicked while a grid row is current.
            /// </summary>
            private object _value;
        #endregion

        #region Properties
            public object Value
            {
                get
                {
                    return _value;
                }
            }
        #endregion

        #region Constructors
            /// <summary>
            /// Leaves the lookup field and base type unset; a scan needs both, and only the other
            /// constructor supplies them.
            /// </summary>
            public IxtelixFormPickerEditor()
            {
                InitializeComponent();
            }

            public IxtelixFormPickerEditor(TalnoTor.Windows.Forms.IxtelixLookupFieldBase lookupField, Type formBaseType)
            {
                InitializeComponent();
                _lookupField = lookupField;
                _formBaseType = formBaseType;
            }
        #endregion

        #region Private
            /// <summary>
            /// Jogar os componentes passados no data grid, para mostrar ao usuário.
            /// Carregar as descrições da área de trabalho.
            /// </summary>
            private void FormPicker_Load(object sender, EventArgs e)
            {
                // AutoGenerateColumns is false, so each column is mapped to an
                // IxtelixComponentDescription property before the first data arrives.
                grdComponents.Columns["ComponentNameColumn"].DataPropertyName = "Name";
                grdComponents.Columns["NamespaceColumn"].DataPropertyName = "Namespace";
                grdComponents.Columns["LocationColumn"].DataPropertyName = "Location";
                fillDataGrid();
            }

            private void btnBrowse_Click(object sender, EventArgs e)
            {
                showDialogAndFillDataGrid();
            }

            private void btnOK_Click(object sender, EventArgs e)
            {
                // btnOK has DialogResult.OK, so the dialog closes after this handler; with an
                // empty grid the result is OK but Value remains null.
                if (bsComponents.Current != null)
                    _value = ((IxtelixComponentDescription)bsComponents.Current).Type;
            }

            private Type[] getFormTypes(Assembly assembly)
            {           
                if (_lookupField.FindForm() != null)
                {
                    // Keeps the text before the first space of the form's ToString and looks for a
                    // type with that simple Name; with no match the method returns null, which the
                    // caller treats as no results.
                    var formName = _lookupField.FindForm().ToString();
                    formName = formName.Remove(formName.IndexOf(" "));
                    Type designedFormType = assembly.GetTypes().Where(tp => tp.Name == formName).FirstOrDefault();
                    if (designedFormType != null)
                    {
                        // Any other base type also returns null.
                        if (_formBaseType == typeof(IxtelixFormQueryBase))
                        {
                            return getQueryTypes(designedFormType.Assembly.GetTypes());
                        }
                        else if (_formBaseType == typeof(IxtelixFormCrudBase))
                            return getCrudTypes(designedFormType.Assembly.GetTypes());
                    }
                }
                return null;
            }

            private Type[] getQueryTypes(Type[] types)
            {
                List<Type> queryTypes = new List<Type>();

                foreach (Type tp in types)
                {
                    if (_formBaseType.IsAssignableFrom(tp))
                    {
                        // Only types with a public constructor taking a single ObjectContext
                        // qualify; new object[1] passes that argument as null.
                        if (tp.GetConstructor(new Type[] { typeof(ObjectContext) }) != null)
                        {
                            // The constructor runs for real; a form whose constructor throws
                            // with a null context is skipped.
                            object obj;
                            try
                            {
                                // Activator wraps exceptions thrown inside the constructor in
                                // TargetInvocationException, so a form that cannot be built
                                // without a context is skipped instead of ending the scan.
                                obj = Activator.CreateInstance(tp, new object[1]);
                            }
                            catch (TargetInvocationException)
                            {
                                continue;
                            }

                            PropertyInfo prop = obj.GetType().GetProperty("BindingSource");
                            if (prop != null)
                            {
                                object binding = prop.GetValue(obj, null);
                                if (binding != null)
                                {
                                    Type lookupEntityType = null;
                                    Type formEntityType = null;

                                    if (_lookupField.DataSource != null)
                                    {
                                        // These casts are not guarded: a lookup DataSource that is
                                        // not a BindingSource holding a Type throws
                                        // InvalidCastException out of the whole scan, which
                                        // fillDataGrid reports as a missing main binding source.
                                        lookupEntityType = (Type)((BindingSource)_lookupField.DataSource).DataSource;
                                        formEntityType = (Type)((BindingSource)binding).DataSource;


                                        if (lookupEntityType != null && formEntityType != null)
                                        {
                                            // Matching by FullName lets types from separately
                                            // loaded copies of the same assembly compare equal,
                                            // where Type equality would not.
                                            if (lookupEntityType.FullName == formEntityType.FullName)
                                            {
                                                queryTypes.Add(tp);
                                            }
                                        }
                                    }
                                }                               
                            }
                        }
                    }
                }
                return queryTypes.ToArray();
            }

            private Type[] getCrudTypes(Type[] types)
            {
                List<Type> crudTypes = new List<Type>();

                foreach (Type tp in types)
                {
                    if (_formBaseType.IsAssignableFrom(tp))
                    {
                        // CRUD candidates need a public parameterless constructor instead of the
                        // ObjectContext one.
                        if (tp.GetConstructor(new Type[0]) != null)
                        {
                            try
                            {
                                // Unlike the query path, every failure here, whether a throwing
                                // constructor, a failed cast or a null navigator, is swallowed by
                                // the empty catch and just skips the type.
                                object obj = Activator.CreateInstance(tp);

                                PropertyInfo prop = obj.GetType().GetProperty("UBNMaster");
                                if (prop != null)
                                {
                                    IxtelixBindingNavigatorBase navigator = (IxtelixBindingNavigatorBase)prop.GetValue(obj, null);

                                    if (_lookupField.DataSource != null)
                                    {
                                        // Pertence a um tipo de binding source


                                        Type lookupEntityType = (Type)((BindingSource)_lookupField.DataSource).DataSource;
                                        Type formEntityType = (Type)((BindingSource)navigator.DataSource).DataSource;

                                        if (lookupEntityType != null && formEntityType != null)
                                        {
                                            if (lookupEntityType.FullName == formEntityType.FullName)
                                            {
                                                crudTypes.Add(tp);
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                return crudTypes.ToArray();
            }



            private List<IxtelixComponentDescription> getComponentsDescription(Assembly assembly, string location)
            {
                // Returns an empty list for a null assembly or a null type array; each description
                // carries the file path shown in the Location column.
                List<IxtelixComponentDescription> ixtelixFormsInfo = new List<IxtelixComponentDescription>();
                if (assembly != null)
                {
                    Type[] formTypes = getFormTypes(assembly);
                    if (formTypes != null)
                        foreach (Type tp in formTypes)
                        {
                            ixtelixFormsInfo.Add(new IxtelixComponentDescription(tp, location));
                        }
                }
                return ixtelixFormsInfo;
            }

            private void showDialogAndFillDataGrid()
            {
                List<IxtelixComponentDescription> ixtelixFormsInfo = new List<IxtelixComponentDescription>();
                AppDomain tempDomain = null;
                Assembly assembly = null;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog.FileName != "")
                    {
                        try
                        {
                            tempDomain = AppDomain.CreateDomain("ixtelixTempDomain");
                            assembly = tempDomain.Load(AssemblyName.GetAssemblyName(openFileDialog.FileName));

                            ixtelixFormsInfo = getComponentsDescription(assembly, openFileDialog.FileName);

                            // The first scan binds the list itself; later scans append item by
                            // item, so rows accumulate across browses and the same form can appear
                            // twice.
                            if (bsComponents.DataSource == null)
                            {
                                bsComponents.DataSource = typeof(IxtelixComponentDescription);
                                bsComponents.DataSource = ixtelixFormsInfo;
                            }
                            else
                            {
                                foreach (IxtelixComponentDescription item in ixtelixFormsInfo)
                                {
                                    bsComponents.Add(item);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + " -> StackTrace: " + ex.StackTrace);
                        }
                        finally
                        {
                            AppDomain.Unload(tempDomain);
                        }
                    }
                    // Also shown when the scan failed before any description was built, after the
                    // error message.
                    if (ixtelixFormsInfo.Count == 0)
                    {
                        MessageBox.Show("Nenhum formulário foi encontrado.");
                    }
                }
            }

            private void fillDataGrid()
            {
                List<IxtelixComponentDescription> ixtelixFormsInfo = new List<IxtelixComponentDescription>();
                AppDomain tempDomain = null;
                Assembly assembly = null;
                bool erroDatasource = false;

                try
                {
                    // Only one executable is scanned: the first that Directory.GetFiles returns
                    // under the debug path, searched recursively; with none, the list stays empty
                    // and the "no form" message appears.
                    string assemblyPath = Directory.GetFiles(IxtelixSettings.Settings.ActiveProjectDebugPath, "*.EXE", SearchOption.AllDirectories).FirstOrDefault();
                    if (assemblyPath != null)
                    {
                        tempDomain = AppDomain.CreateDomain("ixtelixTempDomain");
                        assembly = tempDomain.Load(AssemblyName.GetAssemblyName(assemblyPath));
                        ixtelixFormsInfo = getComponentsDescription(assembly, assemblyPath);

                        if (bsComponents.DataSource == null)
                        {
                            bsComponents.DataSource = typeof(IxtelixComponentDescription);
                            bsComponents.DataSource = ixtelixFormsInfo;
                        }
                        else
                        {
                            foreach (IxtelixComponentDescription item in ixtelixFormsInfo)
                            {
                                bsComponents.Add(item);
                            }
                        }
                    }
                }
                catch (System.InvalidCastException)
                {
                    // Every InvalidCastException from the scan is reported this way, since the
                    // common source is the lookup's DataSource not being a BindingSource that
                    // holds a Type.
                    MessageBox.Show("A propriedade Data Source necessita de um Binding Source principal.");
                    erroDatasource = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " -> StackTrace: " + ex.StackTrace);
                }
                finally
                {
                    // The domain is null when no executable was found or creation failed, so it is
                    // unloaded only when it exists.
                    if (tempDomain != null)
                        AppDomain.Unload(tempDomain);
                }
                // This runs during Load, so on the binding-source error the dialog closes itself
                // with Value unset; an empty result only shows a message and leaves the dialog
                // open for Browse.
                if (erroDatasource)
                    this.Close();
                else
                {
                    if (ixtelixFormsInfo.Count == 0)
                    {
                        MessageBox.Show("Nenhum formulário foi encontrado.");
                    }
                }
            }
        #endregion
    }
}
