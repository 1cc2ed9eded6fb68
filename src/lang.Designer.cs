namespace SOLSATOR {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class lang {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal lang() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SOLSATOR.lang", typeof(lang).Assembly);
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
        public static string axis_title {
            get {
                return ResourceManager.GetString("axis_title", resourceCulture);
            }
        }
        public static string btn_add_msr {
            get {
                return ResourceManager.GetString("btn_add_msr", resourceCulture);
            }
        }
        public static string btn_axis_cancel {
            get {
                return ResourceManager.GetString("btn_axis_cancel", resourceCulture);
            }
        }
        public static string btn_axis_ok {
            get {
                return ResourceManager.GetString("btn_axis_ok", resourceCulture);
            }
        }
        public static string btn_del_msr {
            get {
                return ResourceManager.GetString("btn_del_msr", resourceCulture);
            }
        }
        public static string btn_export {
            get {
                return ResourceManager.GetString("btn_export", resourceCulture);
            }
        }
        public static string btn_gbl_set_cancel {
            get {
                return ResourceManager.GetString("btn_gbl_set_cancel", resourceCulture);
            }
        }
        public static string btn_gbl_set_ok {
            get {
                return ResourceManager.GetString("btn_gbl_set_ok", resourceCulture);
            }
        }
        public static string btn_load_default {
            get {
                return ResourceManager.GetString("btn_load_default", resourceCulture);
            }
        }
        public static string btn_load_msr {
            get {
                return ResourceManager.GetString("btn_load_msr", resourceCulture);
            }
        }
        public static string btn_open {
            get {
                return ResourceManager.GetString("btn_open", resourceCulture);
            }
        }
        public static string btn_reload {
            get {
                return ResourceManager.GetString("btn_reload", resourceCulture);
            }
        }
        public static string btn_save_default {
            get {
                return ResourceManager.GetString("btn_save_default", resourceCulture);
            }
        }
        public static string btn_save_default_help {
            get {
                return ResourceManager.GetString("btn_save_default_help", resourceCulture);
            }
        }
        public static string btn_save_msr {
            get {
                return ResourceManager.GetString("btn_save_msr", resourceCulture);
            }
        }
        public static string btn_set_gbl_path {
            get {
                return ResourceManager.GetString("btn_set_gbl_path", resourceCulture);
            }
        }
        public static string cb_autozoom {
            get {
                return ResourceManager.GetString("cb_autozoom", resourceCulture);
            }
        }
        public static string cb_gbl_set_filename {
            get {
                return ResourceManager.GetString("cb_gbl_set_filename", resourceCulture);
            }
        }
        public static string cb_gbl_set_filename_help {
            get {
                return ResourceManager.GetString("cb_gbl_set_filename_help", resourceCulture);
            }
        }
        public static string cb_gbl_set_help {
            get {
                return ResourceManager.GetString("cb_gbl_set_help", resourceCulture);
            }
        }
        public static string cb_live {
            get {
                return ResourceManager.GetString("cb_live", resourceCulture);
            }
        }
        public static string cell_chara {
            get {
                return ResourceManager.GetString("cell_chara", resourceCulture);
            }
        }
        public static string channel {
            get {
                return ResourceManager.GetString("channel", resourceCulture);
            }
        }
        public static string chkAutoscroll {
            get {
                return ResourceManager.GetString("chkAutoscroll", resourceCulture);
            }
        }
        public static string chkDateTime {
            get {
                return ResourceManager.GetString("chkDateTime", resourceCulture);
            }
        }
        public static string chkRecord {
            get {
                return ResourceManager.GetString("chkRecord", resourceCulture);
            }
        }
        public static string chkSampleNr {
            get {
                return ResourceManager.GetString("chkSampleNr", resourceCulture);
            }
        }
        public static string chkSecondsAbs {
            get {
                return ResourceManager.GetString("chkSecondsAbs", resourceCulture);
            }
        }
        public static string chkSecondsRel {
            get {
                return ResourceManager.GetString("chkSecondsRel", resourceCulture);
            }
        }
        public static string cmdAutoscale {
            get {
                return ResourceManager.GetString("cmdAutoscale", resourceCulture);
            }
        }
        public static string cmdAutoscale1 {
            get {
                return ResourceManager.GetString("cmdAutoscale1", resourceCulture);
            }
        }
        public static string cmdAutoscale2 {
            get {
                return ResourceManager.GetString("cmdAutoscale2", resourceCulture);
            }
        }
        public static string cmdCalHelp {
            get {
                return ResourceManager.GetString("cmdCalHelp", resourceCulture);
            }
        }
        public static string cmdClear {
            get {
                return ResourceManager.GetString("cmdClear", resourceCulture);
            }
        }
        public static string cmdExport {
            get {
                return ResourceManager.GetString("cmdExport", resourceCulture);
            }
        }
        public static string cmdHelp {
            get {
                return ResourceManager.GetString("cmdHelp", resourceCulture);
            }
        }
        public static string cmdPause {
            get {
                return ResourceManager.GetString("cmdPause", resourceCulture);
            }
        }
        public static string cmdScreenshot {
            get {
                return ResourceManager.GetString("cmdScreenshot", resourceCulture);
            }
        }
        public static string cmdSettings {
            get {
                return ResourceManager.GetString("cmdSettings", resourceCulture);
            }
        }
        public static string cmdShowFile {
            get {
                return ResourceManager.GetString("cmdShowFile", resourceCulture);
            }
        }
        public static string cmdShowPlot {
            get {
                return ResourceManager.GetString("cmdShowPlot", resourceCulture);
            }
        }
        public static string cmdStart {
            get {
                return ResourceManager.GetString("cmdStart", resourceCulture);
            }
        }
        public static string cmdStop {
            get {
                return ResourceManager.GetString("cmdStop", resourceCulture);
            }
        }
        public static string err_projfile {
            get {
                return ResourceManager.GetString("err_projfile", resourceCulture);
            }
        }
        public static string err_remove_row {
            get {
                return ResourceManager.GetString("err_remove_row", resourceCulture);
            }
        }
        public static string err_select_group {
            get {
                return ResourceManager.GetString("err_select_group", resourceCulture);
            }
        }
        public static string err_settingsfile {
            get {
                return ResourceManager.GetString("err_settingsfile", resourceCulture);
            }
        }
        public static string frmLang {
            get {
                return ResourceManager.GetString("frmLang", resourceCulture);
            }
        }
        public static string frmLogfile {
            get {
                return ResourceManager.GetString("frmLogfile", resourceCulture);
            }
        }
        public static string frmSettings {
            get {
                return ResourceManager.GetString("frmSettings", resourceCulture);
            }
        }
        public static string gb_export {
            get {
                return ResourceManager.GetString("gb_export", resourceCulture);
            }
        }
        public static string help_dialog {
            get {
                return ResourceManager.GetString("help_dialog", resourceCulture);
            }
        }
        public static string lang_de_DE {
            get {
                return ResourceManager.GetString("lang_de_DE", resourceCulture);
            }
        }
        public static string lang_en_US {
            get {
                return ResourceManager.GetString("lang_en_US", resourceCulture);
            }
        }
        public static string lang_ja_JP {
            get {
                return ResourceManager.GetString("lang_ja_JP", resourceCulture);
            }
        }
        public static string lb_act_mat {
            get {
                return ResourceManager.GetString("lb_act_mat", resourceCulture);
            }
        }
        public static string lb_area {
            get {
                return ResourceManager.GetString("lb_area", resourceCulture);
            }
        }
        public static string lb_electrodes {
            get {
                return ResourceManager.GetString("lb_electrodes", resourceCulture);
            }
        }
        public static string lb_electrolyte {
            get {
                return ResourceManager.GetString("lb_electrolyte", resourceCulture);
            }
        }
        public static string lb_file {
            get {
                return ResourceManager.GetString("lb_file", resourceCulture);
            }
        }
        public static string lb_mass {
            get {
                return ResourceManager.GetString("lb_mass", resourceCulture);
            }
        }
        public static string lb_scr {
            get {
                return ResourceManager.GetString("lb_scr", resourceCulture);
            }
        }
        public static string lb_thickness {
            get {
                return ResourceManager.GetString("lb_thickness", resourceCulture);
            }
        }
        public static string lb_volume {
            get {
                return ResourceManager.GetString("lb_volume", resourceCulture);
            }
        }
        public static string lbl_add_col {
            get {
                return ResourceManager.GetString("lbl_add_col", resourceCulture);
            }
        }
        public static string lbl_axis_title {
            get {
                return ResourceManager.GetString("lbl_axis_title", resourceCulture);
            }
        }
        public static string lbl_axis_unit {
            get {
                return ResourceManager.GetString("lbl_axis_unit", resourceCulture);
            }
        }
        public static string lbl_delim {
            get {
                return ResourceManager.GetString("lbl_delim", resourceCulture);
            }
        }
        public static string lbl_gbl_set_help_help {
            get {
                return ResourceManager.GetString("lbl_gbl_set_help_help", resourceCulture);
            }
        }
        public static string lbl_gbl_set_help_markers {
            get {
                return ResourceManager.GetString("lbl_gbl_set_help_markers", resourceCulture);
            }
        }
        public static string lbl_gbl_set_markers {
            get {
                return ResourceManager.GetString("lbl_gbl_set_markers", resourceCulture);
            }
        }
        public static string lbl_gbl_set_std_path {
            get {
                return ResourceManager.GetString("lbl_gbl_set_std_path", resourceCulture);
            }
        }
        public static string lbl_gbl_set_suffixes {
            get {
                return ResourceManager.GetString("lbl_gbl_set_suffixes", resourceCulture);
            }
        }
        public static string lbl_help_1 {
            get {
                return ResourceManager.GetString("lbl_help_1", resourceCulture);
            }
        }
        public static string lbl_help_10 {
            get {
                return ResourceManager.GetString("lbl_help_10", resourceCulture);
            }
        }
        public static string lbl_help_11 {
            get {
                return ResourceManager.GetString("lbl_help_11", resourceCulture);
            }
        }
        public static string lbl_help_12 {
            get {
                return ResourceManager.GetString("lbl_help_12", resourceCulture);
            }
        }
        public static string lbl_help_13 {
            get {
                return ResourceManager.GetString("lbl_help_13", resourceCulture);
            }
        }
        public static string lbl_help_14 {
            get {
                return ResourceManager.GetString("lbl_help_14", resourceCulture);
            }
        }
        public static string lbl_help_15 {
            get {
                return ResourceManager.GetString("lbl_help_15", resourceCulture);
            }
        }
        public static string lbl_help_16 {
            get {
                return ResourceManager.GetString("lbl_help_16", resourceCulture);
            }
        }
        public static string lbl_help_17 {
            get {
                return ResourceManager.GetString("lbl_help_17", resourceCulture);
            }
        }
        public static string lbl_help_2 {
            get {
                return ResourceManager.GetString("lbl_help_2", resourceCulture);
            }
        }
        public static string lbl_help_3 {
            get {
                return ResourceManager.GetString("lbl_help_3", resourceCulture);
            }
        }
        public static string lbl_help_4 {
            get {
                return ResourceManager.GetString("lbl_help_4", resourceCulture);
            }
        }
        public static string lbl_help_5 {
            get {
                return ResourceManager.GetString("lbl_help_5", resourceCulture);
            }
        }
        public static string lbl_help_6 {
            get {
                return ResourceManager.GetString("lbl_help_6", resourceCulture);
            }
        }
        public static string lbl_help_7 {
            get {
                return ResourceManager.GetString("lbl_help_7", resourceCulture);
            }
        }
        public static string lbl_help_8 {
            get {
                return ResourceManager.GetString("lbl_help_8", resourceCulture);
            }
        }
        public static string lbl_help_9 {
            get {
                return ResourceManager.GetString("lbl_help_9", resourceCulture);
            }
        }
        public static string lbl_help_axis {
            get {
                return ResourceManager.GetString("lbl_help_axis", resourceCulture);
            }
        }
        public static string lbl_help_legend {
            get {
                return ResourceManager.GetString("lbl_help_legend", resourceCulture);
            }
        }
        public static string lbl_last_cycle {
            get {
                return ResourceManager.GetString("lbl_last_cycle", resourceCulture);
            }
        }
        public static string lbl_measurements {
            get {
                return ResourceManager.GetString("lbl_measurements", resourceCulture);
            }
        }
        public static string lbl_perdivision {
            get {
                return ResourceManager.GetString("lbl_perdivision", resourceCulture);
            }
        }
        public static string lbl_set_file {
            get {
                return ResourceManager.GetString("lbl_set_file", resourceCulture);
            }
        }
        public static string lbl_status {
            get {
                return ResourceManager.GetString("lbl_status", resourceCulture);
            }
        }
        public static string lbl_timebase {
            get {
                return ResourceManager.GetString("lbl_timebase", resourceCulture);
            }
        }
        public static string lbl_traces {
            get {
                return ResourceManager.GetString("lbl_traces", resourceCulture);
            }
        }
        public static string lbl_traces_gcr {
            get {
                return ResourceManager.GetString("lbl_traces_gcr", resourceCulture);
            }
        }
        public static string lbl_traces_groups {
            get {
                return ResourceManager.GetString("lbl_traces_groups", resourceCulture);
            }
        }
        public static string lblCalChannelName {
            get {
                return ResourceManager.GetString("lblCalChannelName", resourceCulture);
            }
        }
        public static string lblSelectTC {
            get {
                return ResourceManager.GetString("lblSelectTC", resourceCulture);
            }
        }
        public static string lblSPS {
            get {
                return ResourceManager.GetString("lblSPS", resourceCulture);
            }
        }
        public static string lblStatus {
            get {
                return ResourceManager.GetString("lblStatus", resourceCulture);
            }
        }
        public static string lblStatus_conn {
            get {
                return ResourceManager.GetString("lblStatus_conn", resourceCulture);
            }
        }
        public static string lblStatus_not_conn {
            get {
                return ResourceManager.GetString("lblStatus_not_conn", resourceCulture);
            }
        }
        public static string logv_global_settings {
            get {
                return ResourceManager.GetString("logv_global_settings", resourceCulture);
            }
        }
        public static string logv_settings {
            get {
                return ResourceManager.GetString("logv_settings", resourceCulture);
            }
        }
        public static string mbox_error {
            get {
                return ResourceManager.GetString("mbox_error", resourceCulture);
            }
        }
        public static string mbox_warn {
            get {
                return ResourceManager.GetString("mbox_warn", resourceCulture);
            }
        }
        public static string msr_measurement {
            get {
                return ResourceManager.GetString("msr_measurement", resourceCulture);
            }
        }
        public static string ofd_title_add {
            get {
                return ResourceManager.GetString("ofd_title_add", resourceCulture);
            }
        }
        public static string radSemicolon {
            get {
                return ResourceManager.GetString("radSemicolon", resourceCulture);
            }
        }
        public static string radTabStop {
            get {
                return ResourceManager.GetString("radTabStop", resourceCulture);
            }
        }
        public static string set_add_row {
            get {
                return ResourceManager.GetString("set_add_row", resourceCulture);
            }
        }
        public static string set_add_row_gcr {
            get {
                return ResourceManager.GetString("set_add_row_gcr", resourceCulture);
            }
        }
        public static string set_AddToolStripMenuItem {
            get {
                return ResourceManager.GetString("set_AddToolStripMenuItem", resourceCulture);
            }
        }
        public static string set_btn_apply {
            get {
                return ResourceManager.GetString("set_btn_apply", resourceCulture);
            }
        }
        public static string set_btn_cancel {
            get {
                return ResourceManager.GetString("set_btn_cancel", resourceCulture);
            }
        }
        public static string set_btn_ok {
            get {
                return ResourceManager.GetString("set_btn_ok", resourceCulture);
            }
        }
        public static string set_btn_ok_add {
            get {
                return ResourceManager.GetString("set_btn_ok_add", resourceCulture);
            }
        }
        public static string set_btn_ok_ok {
            get {
                return ResourceManager.GetString("set_btn_ok_ok", resourceCulture);
            }
        }
        public static string set_cb_replot {
            get {
                return ResourceManager.GetString("set_cb_replot", resourceCulture);
            }
        }
        public static string set_CopyStripMenuItem {
            get {
                return ResourceManager.GetString("set_CopyStripMenuItem", resourceCulture);
            }
        }
        public static string set_cycle_from {
            get {
                return ResourceManager.GetString("set_cycle_from", resourceCulture);
            }
        }
        public static string set_cycle_from_gcr {
            get {
                return ResourceManager.GetString("set_cycle_from_gcr", resourceCulture);
            }
        }
        public static string set_cycle_to {
            get {
                return ResourceManager.GetString("set_cycle_to", resourceCulture);
            }
        }
        public static string set_cycle_to_gcr {
            get {
                return ResourceManager.GetString("set_cycle_to_gcr", resourceCulture);
            }
        }
        public static string set_def_color {
            get {
                return ResourceManager.GetString("set_def_color", resourceCulture);
            }
        }
        public static string set_del_row {
            get {
                return ResourceManager.GetString("set_del_row", resourceCulture);
            }
        }
        public static string set_del_row_gcr {
            get {
                return ResourceManager.GetString("set_del_row_gcr", resourceCulture);
            }
        }
        public static string set_dgv_from {
            get {
                return ResourceManager.GetString("set_dgv_from", resourceCulture);
            }
        }
        public static string set_dgv_legend {
            get {
                return ResourceManager.GetString("set_dgv_legend", resourceCulture);
            }
        }
        public static string set_dgv_offset {
            get {
                return ResourceManager.GetString("set_dgv_offset", resourceCulture);
            }
        }
        public static string set_dgv_to {
            get {
                return ResourceManager.GetString("set_dgv_to", resourceCulture);
            }
        }
        public static string set_dgv_trace {
            get {
                return ResourceManager.GetString("set_dgv_trace", resourceCulture);
            }
        }
        public static string set_equal_err {
            get {
                return ResourceManager.GetString("set_equal_err", resourceCulture);
            }
        }
        public static string set_ExportStripMenuItem {
            get {
                return ResourceManager.GetString("set_ExportStripMenuItem", resourceCulture);
            }
        }
        public static string set_expr_err {
            get {
                return ResourceManager.GetString("set_expr_err", resourceCulture);
            }
        }
        public static string set_expr_err2 {
            get {
                return ResourceManager.GetString("set_expr_err2", resourceCulture);
            }
        }
        public static string set_file {
            get {
                return ResourceManager.GetString("set_file", resourceCulture);
            }
        }
        public static string set_file_gcr {
            get {
                return ResourceManager.GetString("set_file_gcr", resourceCulture);
            }
        }
        public static string set_fileplaceholder {
            get {
                return ResourceManager.GetString("set_fileplaceholder", resourceCulture);
            }
        }
        public static string set_last_cycl {
            get {
                return ResourceManager.GetString("set_last_cycl", resourceCulture);
            }
        }
        public static string set_last_cycl_gcr {
            get {
                return ResourceManager.GetString("set_last_cycl_gcr", resourceCulture);
            }
        }
        public static string set_legend {
            get {
                return ResourceManager.GetString("set_legend", resourceCulture);
            }
        }
        public static string set_legend_gcr {
            get {
                return ResourceManager.GetString("set_legend_gcr", resourceCulture);
            }
        }
        public static string set_LoadToolStripMenuItem {
            get {
                return ResourceManager.GetString("set_LoadToolStripMenuItem", resourceCulture);
            }
        }
        public static string set_mbox_tmpl {
            get {
                return ResourceManager.GetString("set_mbox_tmpl", resourceCulture);
            }
        }
        public static string set_mbox_tmpl_load {
            get {
                return ResourceManager.GetString("set_mbox_tmpl_load", resourceCulture);
            }
        }
        public static string set_measurement {
            get {
                return ResourceManager.GetString("set_measurement", resourceCulture);
            }
        }
        public static string set_more {
            get {
                return ResourceManager.GetString("set_more", resourceCulture);
            }
        }
        public static string set_no_int {
            get {
                return ResourceManager.GetString("set_no_int", resourceCulture);
            }
        }
        public static string set_PreftoolStripMenuItem {
            get {
                return ResourceManager.GetString("set_PreftoolStripMenuItem", resourceCulture);
            }
        }
        public static string set_RemoveStripMenuItem {
            get {
                return ResourceManager.GetString("set_RemoveStripMenuItem", resourceCulture);
            }
        }
        public static string set_SaveToolStripMenuItem {
            get {
                return ResourceManager.GetString("set_SaveToolStripMenuItem", resourceCulture);
            }
        }
        public static string set_selection_err {
            get {
                return ResourceManager.GetString("set_selection_err", resourceCulture);
            }
        }
        public static string set_show {
            get {
                return ResourceManager.GetString("set_show", resourceCulture);
            }
        }
        public static string set_show_gcr {
            get {
                return ResourceManager.GetString("set_show_gcr", resourceCulture);
            }
        }
        public static string set_simple {
            get {
                return ResourceManager.GetString("set_simple", resourceCulture);
            }
        }
        public static string set_trace {
            get {
                return ResourceManager.GetString("set_trace", resourceCulture);
            }
        }
        public static string set_trace_gcr {
            get {
                return ResourceManager.GetString("set_trace_gcr", resourceCulture);
            }
        }
        public static string set_x {
            get {
                return ResourceManager.GetString("set_x", resourceCulture);
            }
        }
        public static string set_x_gcr {
            get {
                return ResourceManager.GetString("set_x_gcr", resourceCulture);
            }
        }
        public static string set_x_offset {
            get {
                return ResourceManager.GetString("set_x_offset", resourceCulture);
            }
        }
        public static string set_x_offset_gcr {
            get {
                return ResourceManager.GetString("set_x_offset_gcr", resourceCulture);
            }
        }
        public static string set_y {
            get {
                return ResourceManager.GetString("set_y", resourceCulture);
            }
        }
        public static string set_y_gcr {
            get {
                return ResourceManager.GetString("set_y_gcr", resourceCulture);
            }
        }
        public static string set_y_offset {
            get {
                return ResourceManager.GetString("set_y_offset", resourceCulture);
            }
        }
        public static string set_y_offset_gcr {
            get {
                return ResourceManager.GetString("set_y_offset_gcr", resourceCulture);
            }
        }
        public static string tabCalibration {
            get {
                return ResourceManager.GetString("tabCalibration", resourceCulture);
            }
        }
        public static string tb_axis_title {
            get {
                return ResourceManager.GetString("tb_axis_title", resourceCulture);
            }
        }
        public static string tb_axis_unit {
            get {
                return ResourceManager.GetString("tb_axis_unit", resourceCulture);
            }
        }
        public static string tb_gbl_set_suffixes_help {
            get {
                return ResourceManager.GetString("tb_gbl_set_suffixes_help", resourceCulture);
            }
        }
        public static string tree_load_help {
            get {
                return ResourceManager.GetString("tree_load_help", resourceCulture);
            }
        }
        public static string tree_save_help {
            get {
                return ResourceManager.GetString("tree_save_help", resourceCulture);
            }
        }
        public static string warn_delim {
            get {
                return ResourceManager.GetString("warn_delim", resourceCulture);
            }
        }
        public static string warn_dup_msr {
            get {
                return ResourceManager.GetString("warn_dup_msr", resourceCulture);
            }
        }
        public static string warn_remove_row_msr {
            get {
                return ResourceManager.GetString("warn_remove_row_msr", resourceCulture);
            }
        }
    }
}
