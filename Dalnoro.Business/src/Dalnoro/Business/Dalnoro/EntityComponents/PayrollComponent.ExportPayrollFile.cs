/*
 * Writes a delimited or fixed-width payroll text file for one branch from a DataTable and returns
 * a PayrollFile record describing it. Each row is walked field by field alongside the PayStructure
 * list at the same position, so structures[i] governs how column i of every row is formatted,
 * padded and separated. Text for the whole file is built up in one StringBuilder and written once,
 * after all rows are processed. The writer and the row enumerator are both disposed in finally
 * blocks, even when formatting throws.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        /// <summary>
        /// The table's columns are read by position, so they are expected in the same order as
        /// structures; the file name is combined with a per-branch directory.
        /// </summary>
        private static global::Dalnoro.Business.Dalnoro.Dto.PayrollFile ExportPayrollFile(System.Data.DataTable table, System.Collections.Generic.List<global::Dalnoro.Data.PayStructure> structures, string fileName, global::Dalnoro.Data.BranchConfig branchConfig)
        {
            string basePath = Singletons.InstanceHolder10712.CallInstance(Singletons.ServiceHolder137.CallStatic());
            string pathFormat = "Payroll\\TextFiles\\Branch{0}\\";
            object[] formatArgs = Singletons.ObjectArrayFactory.CreateArray(Singletons.EmbeddedDataReader.ReadInt32(60280));
            formatArgs[Singletons.EmbeddedDataReader.ReadInt32(60284)] = Singletons.InstanceHolder0463.CallInstance(branchConfig);
            // The format argument fills {0}, so a branch value of 3 gives
            // "Payroll\TextFiles\Branch3\" appended to basePath.
            string directory = Singletons.OnyxHolder2.CallStatic(basePath, Singletons.StringFormatter2.CallStatic(pathFormat, formatArgs));
            if (!Singletons.SingletonHolder0347.CallStatic(directory))
            {
                Singletons.SingletonHolder1442.CallStatic(directory);
            }

            string filePath = Singletons.InstanceHolder06922.CallStatic(directory, fileName);
            if (Singletons.GentleEmber.CallStatic(filePath))
            {
                Singletons.SingletonHolder143.CallStatic(filePath);
            }

            System.IO.StreamWriter writer = Singletons.Sentinel0793.CallStatic(filePath);
            try
            {
                System.Text.StringBuilder builder = Singletons.Sentinel0013.CallStatic();
                // The rows are enumerated by hand rather than with foreach, so the finally below
                // mirrors foreach's disposal.
                System.Collections.IEnumerator rows = Singletons.TemplateBlock.CallInstance(Singletons.InstanceHolder14921.CallInstance(table));
                try
                {
                    while (Singletons.Singleton042.CallInstance(rows))
                    {
                        System.Data.DataRow row = Singletons.ObjectToDataRowCaster.Cast(Singletons.InstanceHolder09630.CallInstance(rows));
                        int index = Singletons.EmbeddedDataReader.ReadInt32(60288);
                        while (index < Singletons.TokenEbony.CallInstance(structures))
                        {
                            global::Dalnoro.Data.PayStructure structure = Singletons.MarkerHolder07.CallInstance(structures, index);
                            string text = string.Empty;
                            object cell = Singletons.StaticHolder0953.CallInstance(row, index);
                            int number;
                            // Null and DBNull cells skip formatting and keep empty text, but still
                            // go through padding and delimiting, so later columns keep their
                            // positions.
                            if (cell != null && cell != (object)System.DBNull.Value)
                            {
                                global::Dalnoro.SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration fieldType = Singletons.FieldTypeReader.CallInstance(structure);
                                // The field type is shifted by an embedded offset before matching.
                                // Types 0 and 1 share the same prefix handling, type 3 falls to
                                // default, and unlisted types use the cell's plain text.
                                switch ((int)fieldType - Singletons.EmbeddedDataReader.ReadInt32(60292))
                                {
                                    case 0:
                                        text = ApplyZeroPrefix(Singletons.SelfHolder024.CallInstance(cell), Singletons.SingletonHolder07226.CallInstance(branchConfig));
                                        break;
                                    case 1:
                                        text = ApplyZeroPrefix(Singletons.SelfHolder024.CallInstance(cell), Singletons.SingletonHolder07226.CallInstance(branchConfig));
                                        break;
                                    case 2:
                                        text = FormatPaddedCode(Singletons.SelfHolder024.CallInstance(cell), Singletons.ProtectedSharedInstanceHolder65.CallInstance(branchConfig));
                                        break;
                                    case 4:
                                        // The cell text is converted to an integer and passed
                                        // through a further static call before being turned back
                                        // into text.
                                        number = Singletons.InstanceHolder11714.CallStatic(Singletons.InstanceHolder0217.CallStatic(Singletons.SelfHolder024.CallInstance(cell)));
                                        text = Singletons.SingletonHolder1505.CallStatic(ref number);
                                        break;
                                    case 6:
                                        // Types 6 and 5 apply division and remainder to the same
                                        // integer with embedded divisors, so the quotient and the
                                        // remainder of one value can go in separate columns.
                                        number = Singletons.InstanceHolder0217.CallStatic(Singletons.SelfHolder024.CallInstance(cell)) / Singletons.EmbeddedDataReader.ReadInt32(60296);
                                        text = Singletons.SingletonHolder1505.CallStatic(ref number);
                                        break;
                                    case 5:
                                        number = Singletons.InstanceHolder0217.CallStatic(Singletons.SelfHolder024.CallInstance(cell)) % Singletons.EmbeddedDataReader.ReadInt32(60300);
                                        text = Singletons.SingletonHolder1505.CallStatic(ref number);
                                        break;
                                    default:
                                        text = Singletons.SelfHolder024.CallInstance(cell);
                                        break;
                                }
                            }

                            global::Dalnoro.SharedConcepts.DalnoroDefinitions.PayWorthlessZeroEnumeration zeroMode = Singletons.SingletonMarker088.CallInstance(branchConfig);
                            // In this mode, text found to contain "-" has the sign taken out, the
                            // rest padded to the structure's width less an embedded amount, and
                            // "-" put back in front. For "-42" at width 8 the sign therefore stays
                            // leftmost instead of ending up among the fill characters.
                            if (zeroMode == 0)
                            {
                                text = Singletons.SentinelType034.CallInstance(text, "-") ? Singletons.InstanceHolder06922.CallStatic("-", Singletons.InstanceHolder04422.CallInstance(Singletons.SingletonHolder0456.CallInstance(text, "-", ""), Singletons.InstanceHolder11212.CallInstance(structure) - Singletons.EmbeddedDataReader.ReadInt32(60312), (char)Singletons.EmbeddedDataReader.ReadInt32(60316))) : Singletons.InstanceHolder04422.CallInstance(text, Singletons.InstanceHolder11212.CallInstance(structure), (char)Singletons.EmbeddedDataReader.ReadInt32(60308));
                            }
                            else if ((int)zeroMode == Singletons.EmbeddedDataReader.ReadInt32(60304))
                            {
                                text = Singletons.InstanceHolder04422.CallInstance(text, Singletons.InstanceHolder11212.CallInstance(structure), (char)Singletons.EmbeddedDataReader.ReadInt32(60320));
                            }

                            // The bound is the structure count less an embedded amount, so fields
                            // at or past it get no delimiter.
                            if (index < Singletons.TokenEbony.CallInstance(structures) - Singletons.EmbeddedDataReader.ReadInt32(60324))
                            {
                                global::Dalnoro.SharedConcepts.DalnoroDefinitions.PayFieldDelimeterTypeEnumeration delimiterType = Singletons.SingletonHolder08425.CallInstance(branchConfig);
                                // One delimiter type appends a tab and another appends a string
                                // from the branch config. Any other type adds nothing, leaving
                                // only widths to separate fields.
                                if ((int)delimiterType == Singletons.EmbeddedDataReader.ReadInt32(60328))
                                {
                                    text = Singletons.InstanceHolder06922.CallStatic(text, "\t");
                                }
                                else if ((int)delimiterType == Singletons.EmbeddedDataReader.ReadInt32(60332))
                                {
                                    text = Singletons.InstanceHolder06922.CallStatic(text, Singletons.AmberCrate2.CallInstance(branchConfig));
                                }
                            }

                            Singletons.TokenEmber.CallInstance(builder, text);
                            index += Singletons.EmbeddedDataReader.ReadInt32(60336);
                        }

                        // A value from a static call is appended after each row's fields, closing
                        // that row in the builder.
                        Singletons.TokenEmber.CallInstance(builder, Singletons.SingletonHolder03919.CallStatic());
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable, as foreach
                    // would do.
                    System.IDisposable disposable = Singletons.DisposableCaster.AsDisposable(rows);
                    if (disposable != null)
                    {
                        Singletons.InstanceHolder00426.CallInstance(disposable);
                    }
                }

                // All rows reach the writer in one call, so nothing is written if formatting any
                // row throws.
                Singletons.InstanceHolder05521.CallInstance(writer, Singletons.SelfHolder024.CallInstance(builder));
            }
            finally
            {
                if (writer != null)
                {
                    Singletons.InstanceHolder00426.CallInstance(writer);
                }
            }

            global::Dalnoro.Business.Dalnoro.Dto.PayrollFile payrollFile = Singletons.InstanceHolder13210.CallStatic();
            // The returned record gets a format value from embedded data, a value derived from the
            // written file's path, and the bare file name.
            Singletons.InstanceHolder12616.CallInstance(payrollFile, (global::Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration)Singletons.EmbeddedDataReader.ReadInt32(60340));
            Singletons.Marker141.CallInstance(payrollFile, Singletons.ServiceHolder059.CallStatic(filePath));
            Singletons.SingletonHolder0686.CallInstance(payrollFile, fileName);
            return payrollFile;
        }
    }
}
