namespace NAKOzLibrary.Properties
{

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The images are blank placeholders (Resources.resx, folder Resources\).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NAKOzLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap nako_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("nako_logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lanvatia_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("lanvatia_logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap dalnonix_logo_small
        {
            get
            {
                object obj = ResourceManager.GetObject("dalnonix_logo_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DALNONIX_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("DALNONIX_blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap busy_book
        {
            get
            {
                object obj = ResourceManager.GetObject("busy_book", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap employee_loading
        {
            get
            {
                object obj = ResourceManager.GetObject("employee_loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap loadingimage
        {
            get
            {
                object obj = ResourceManager.GetObject("loadingimage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap nographimage
        {
            get
            {
                object obj = ResourceManager.GetObject("nographimage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap downloading
        {
            get
            {
                object obj = ResourceManager.GetObject("downloading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap no_portrait
        {
            get
            {
                object obj = ResourceManager.GetObject("no_portrait", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_continue
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_continue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_hide
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_hide", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_restore
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_restore", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_AttendanceRegister
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_AttendanceRegister", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_BasicEmployeeReport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_BasicEmployeeReport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_BasicEmployeeSummary
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_BasicEmployeeSummary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_DailyAttendanceRegister
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_DailyAttendanceRegister", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_EmployeeReport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_EmployeeReport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_EmployeeSummary
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_EmployeeSummary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_absenteeismreasons
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_absenteeismreasons", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_absenteeismreport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_absenteeismreport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_addabsenteeism
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_addabsenteeism", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_analysisdaily
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_analysisdaily", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_analysisexport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_analysisexport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_analysisshift
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_analysisshift", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_biostar1
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_biostar1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_biostardepartmentsyncselection
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_biostardepartmentsyncselection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_calculateshiftrules
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_calculateshiftrules", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_companydetails
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_companydetails", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_customfields
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_customfields", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_customizereportfields
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_customizereportfields", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_daylists
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_daylists", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_departmentalsummary
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_departmentalsummary", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_departmentrules
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_departmentrules", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_departments
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_departments", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_departmentstatistics
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_departmentstatistics", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_documentfiletypes
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_documentfiletypes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_empdepexport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_empdepexport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_employeedatareport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_employeedatareport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_employees
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_employees", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_export
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_export", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_exportanalysisreport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_exportanalysisreport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_exportbatches
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_exportbatches", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_exportself
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_exportself", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_globalentry
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_globalentry", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_groups
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_groups", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_importexporttimeentries
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_importexporttimeentries", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_insertglobaltimeentry
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_insertglobaltimeentry", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_latecomers
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_latecomers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_leaves
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_leaves", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_leavesetup
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_leavesetup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_leavetypes2
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_leavetypes2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_logbrowser
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_logbrowser", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_readerslastdatesync
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_readerslastdatesync", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_reasoncodes
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_reasoncodes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_setup
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_setup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_shiftrulereport
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_shiftrulereport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_shifts
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_shifts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_syncbiostarleave
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_syncbiostarleave", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_syncreaders
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_syncreaders", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_timeentries
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_timeentries", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_useraccesscontrol
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_useraccesscontrol", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ico_vipsoftline
        {
            get
            {
                object obj = ResourceManager.GetObject("ico_vipsoftline", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
