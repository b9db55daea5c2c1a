namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string JournalName {
            get {
                return ResourceManager.GetString("JournalName", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Month_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Month.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_Month_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_Month.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_FinishedDT_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_FinishedDT.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_FinishedDT_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_FinishedDT.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSummary_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSummary.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_IsSummary_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_IsSummary.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Year_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Year.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_Year_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_Year.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedDT_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedDT.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_CreatedDT_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_CreatedDT.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_QUAVEVIA_Ref_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_QUAVEVIA_Ref.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_QUAVEVIA_Ref_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_QUAVEVIA_Ref.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedBy_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedBy.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_CreatedBy_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_CreatedBy.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Quarter_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Quarter.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_Quarter_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_Quarter.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ApproverRef_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ApproverRef.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_ApproverRef_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_ApproverRef.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_PrivoNexRef_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_PrivoNexRef.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_PrivoNexRef_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_PrivoNexRef.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportType_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportType.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_ReportType_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_ReportType.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsDelegated_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsDelegated.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_IsDelegated_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_IsDelegated.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DateOn_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DateOn.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_DateOn_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_DateOn.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DelegateApproverDRAROLIO_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DelegateApproverDRAROLIO.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_DelegateApproverDRAROLIO_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_DelegateApproverDRAROLIO.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSigned_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSigned.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_IsSigned_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_IsSigned.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportTypeRef_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportTypeRef.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_ReportTypeRef_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_ReportTypeRef.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsYearSummary_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsYearSummary.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_IsYearSummary_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_IsYearSummary.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_TagComment_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_TagComment.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_TagComment_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_TagComment.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSubSummary_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSubSummary.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_IsSubSummary_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_IsSubSummary.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_WeekNumber_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_WeekNumber.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_WeekNumber_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_WeekNumber.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsCalculated_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsCalculated.HeaderText", resourceCulture);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static string viewRALDEVIK_INFO_IsCalculated_HeaderText {
            get {
                return ResourceManager.GetString("viewRALDEVIK_INFO_IsCalculated.HeaderText", resourceCulture);
            }
        }
    }
}
