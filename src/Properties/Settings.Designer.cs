namespace SOLSATOR.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public object test {
            get {
                return ((object)(this["test"]));
            }
            set {
                this["test"] = value;
            }
        }
    }
}

namespace SOLSATOR {
    
    
    internal static class t 
    {
        private static System.Globalization.CultureInfo default_ci = System.Globalization.CultureInfo.CurrentCulture;
        private static System.Globalization.CultureInfo default_ui_ci = System.Globalization.CultureInfo.CurrentUICulture;
        private static System.Globalization.CultureInfo current_ci = default_ci;
        private static System.Globalization.CultureInfo current_ui_ci = default_ui_ci;

        public static System.Globalization.CultureInfo get_culture()
        {
            return current_ci;
        }
        private static System.Resources.ResourceManager resmgr;
        public static System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
        public static string app = "SOLSATOR";
        public static string res_name = app + ".lang";

        private static int offset = 10;


        private static System.Collections.Generic.List<System.Windows.Forms.Form> form_list = new System.Collections.Generic.List<System.Windows.Forms.Form>();
        private static System.Collections.Generic.List<string> exclude_list = new System.Collections.Generic.List<string>();
        
        public static void exclude_ctrl(string name) { exclude_list.Add(name); }
        public static void add(System.Windows.Forms.Form f) { form_list.Add(f); }
        public static bool remove(System.Windows.Forms.Form f) { return form_list.Remove(f); }


        public static void set_language_runtime()
        {
            foreach (System.Windows.Forms.Form f in form_list)
                set_language(f);
        }


        public static void set_cultureinfo(string lang_code)
        {
            if (lang_code != "" && lang_code != null)
            {
                current_ci = new System.Globalization.CultureInfo(lang_code);
                current_ui_ci = current_ci;
            }
            else
            {
                current_ci = default_ci;
                current_ui_ci = default_ui_ci;
            }
            // number formats follow the culture, in every thread
            System.Threading.Thread.CurrentThread.CurrentCulture = current_ci;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = current_ci;

            if (resmgr != null)
                resmgr.ReleaseAllResources();
            resmgr = new System.Resources.ResourceManager(res_name, asm);
        }  
        
        
        
        public static string tr(string name)
        {
            string str = null;
            try
            {
                str = resmgr.GetString(name, current_ui_ci);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            return str;
        }


        public static void set_language(System.Windows.Forms.Form f)
        {
            set_text(f);
            set_language(f.Controls);
        }

        private static void set_language(System.Collections.IList ctrls)
        {
            foreach (System.Windows.Forms.Control ctrl in ctrls)
            {
                set_language(ctrl);
            }
        }

        public static void set_language(System.Windows.Forms.Control ctrl)
        {
            var ctrls = GetAllControls(ctrl.Controls);
            ctrls.Add(ctrl);

            foreach (System.Windows.Forms.Control c in ctrls)
            {

                if (c.GetType() == typeof(System.Windows.Forms.ToolStrip) || c is System.Windows.Forms.MenuStrip)
                {
                    System.Windows.Forms.ToolStrip toolbar = c as System.Windows.Forms.ToolStrip;
                    foreach (System.Windows.Forms.ToolStripItem item in toolbar.Items)
                    {
                        set_text(item);
                    }
                }
                else if (c.GetType() == typeof(System.Windows.Forms.StatusStrip))
                {
                    System.Windows.Forms.StatusStrip statusbar = c as System.Windows.Forms.StatusStrip;
                    foreach (System.Windows.Forms.ToolStripItem item in statusbar.Items)
                    {
                        set_text(item);
                    }
                }
                else if (c.GetType() == typeof(System.Windows.Forms.SplitContainer))
                {
                    System.Windows.Forms.SplitContainer split = c as System.Windows.Forms.SplitContainer;
                    set_language(split.Panel1);
                    set_language(split.Panel2);
                }
                else if (c.GetType() == typeof(System.Windows.Forms.TreeView))
                {
                    System.Windows.Forms.TreeView treeview = c as System.Windows.Forms.TreeView;
                    var nodes = get_all_nodes(treeview.Nodes);
                    foreach (System.Windows.Forms.TreeNode n in nodes)
                    {
                        set_text(n);

                        System.Windows.Forms.ContextMenuStrip contextmenu = n.ContextMenuStrip;
                        if (contextmenu != null)
                            set_language(contextmenu);
                    }
                }
                else if (c.GetType() == typeof(System.Windows.Forms.DataGridView))
                {
                    System.Windows.Forms.DataGridView grid = c as System.Windows.Forms.DataGridView;
                    foreach (System.Windows.Forms.DataGridViewColumn column in grid.Columns)
                    {
                        set_text(column);
                    }
                }
                else if (c is System.Windows.Forms.ContextMenuStrip)
                {
                    System.Windows.Forms.ContextMenuStrip contextmenu = c as System.Windows.Forms.ContextMenuStrip;
                    foreach (System.Windows.Forms.ToolStripItem item in contextmenu.Items)
                    {
                        set_text(item);
                    }
                }
                else
                {
                    set_text(c);
                }
            }
        }
        private static System.Collections.Generic.List<System.Windows.Forms.TreeNode> get_all_nodes(System.Collections.IList itn)
        {
            System.Collections.Generic.List<System.Windows.Forms.TreeNode> ret = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();
            foreach (System.Windows.Forms.TreeNode tn in itn)
            {
                ret.Add(tn);
                var decendents = get_all_nodes(tn.Nodes);
                ret.AddRange(decendents);
            }
            return ret;
        }

        private static void set_text(System.Windows.Forms.TreeNode c)
        {
            if (exclude_list.Contains(c.Name))
                return;

            if (c.Name != null)
            {
                string str = tr(c.Name);
                if (str != null)
                {
                    c.Text = str;
                }
            }
        }

        private static void set_text(System.Windows.Forms.Control c) 
        {
            if (exclude_list.Contains(c.Name)) return;

            if (c.Name != null)
            {
                string str = tr(c.Name);
                if (str != null)
                {
                    c.Text = str;
                    adapt_size(c);
                }
            }
        }

        private static void set_text(System.Windows.Forms.DataGridViewColumn c)
        {
            if (exclude_list.Contains(c.Name)) return;

            if (c.Name != null)
            {
                string str = tr(c.Name);
                if (str != null)
                {
                    c.HeaderText = str;
                    adapt_size(c);
                }
            }
        }

        private static void set_text(System.Windows.Forms.ToolStripItem c)
        {
            if (exclude_list.Contains(c.Name)) return;

            if (c.Name != null)
            {
                string str = tr(c.Name);
                if (str != null)
                {
                    c.Text = str;
                    adapt_size(c);
                }
            }
        }

        private static void adapt_size(System.Windows.Forms.DataGridViewColumn c)
        {
            if (exclude_list.Contains(c.Name)) return;

            string s = c.HeaderText;
            System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(s, c.DataGridView.Font);
            size.Width += offset;
            if (c.Width < size.Width)
                c.Width = size.Width;
        }
        public static void adapt_size(System.Windows.Forms.Control c)
        {
            if (c.GetType() == typeof(System.Windows.Forms.Button))
            {
                string s = c.Text;
                System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(s, c.Font);
                size.Width += offset;

                if (((System.Windows.Forms.Button)c).Image != null)
                {
                    ((System.Windows.Forms.Button)c).TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                }
            }
        }

        private static void adapt_size(System.Windows.Forms.ToolStripItem c)
        {
            if (c.GetType() == typeof(System.Windows.Forms.ToolStripButton))
            {
                string s = c.Text;
                System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(s, c.Font);
                size.Width += offset;

                if (((System.Windows.Forms.ToolStripButton)c).Image != null)
                {
                    c.Size = new System.Drawing.Size(size.Width + ((System.Windows.Forms.ToolStripButton)c).Image.Width, c.Size.Height);
                }
                else
                {
                    c.Size = new System.Drawing.Size(size.Width, c.Size.Height);
                }
            }
        }
        
        
        private static System.Collections.Generic.List<System.Windows.Forms.Control> GetAllControls(System.Collections.IList ctrls)
        {
            System.Collections.Generic.List<System.Windows.Forms.Control> ret = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control c in ctrls)
            {
                ret.Add(c);
                var decendents = GetAllControls(c.Controls);
                ret.AddRange(decendents);
            }
            return ret;
        }
    }
}
