/*
 * Shows a dialog listing settings files found in fixed folders and reports which one the user
 * picked. The constructor builds a two-column list, then calls SearchDirAndSubDirs on the startup
 * path, Program.commAppData, common application data, Program Files and, on 64-bit Windows, the
 * x86 Program Files. Each call scans the folder and some of its subfolders through SearchDir,
 * which adds new files with AddSettingsFile or merges same-named files via GetNewestExtension. OK,
 * or a double-click on a row, copies the selected path into Program.settingsPath and sets
 * returnvalue before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace SOLSATOR
{
  public class frmSelectSettings : System.Windows.Forms.Form
  {
    // global vars
    public DialogResult returnvalue = new DialogResult();
    private Button okButton;
    private ListView listView1;
    private System.ComponentModel.IContainer components = null;

    // constructor
    public frmSelectSettings()
    {
      // Must run first because it creates okButton and listView1; the lines below then replace its
      // designer sizes, positions and texts.
      InitializeComponent();

      // init the dialog
      this.ClientSize = new System.Drawing.Size(640, 400);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.BringToFront();
      this.Focus();

      this.Text = "Please select your device configuration:";

      // init okButton
      okButton.Size = new System.Drawing.Size(100, 30);
      okButton.Text = "&OK";
      okButton.Location = new System.Drawing.Point(270, 345);
      okButton.Anchor = AnchorStyles.Bottom;

      // init listview
      listView1.Bounds = new Rectangle(new Point(20, 20),
          new Size(600, 300));

      listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      listView1.View = View.Details;
      listView1.FullRowSelect = true;
      listView1.GridLines = true;
      listView1.MultiSelect = false;

      // Width -2 sizes each column to its header text; the first column is then fixed at 250
      // pixels.
      listView1.Columns.Add("Configuration", -2, HorizontalAlignment.Left);
      listView1.Columns.Add("File Path", -2, HorizontalAlignment.Left);
      listView1.Columns[0].Width = 250;
      listView1.MouseDoubleClick += new MouseEventHandler(this.listView1_MouseDoubleClick);

      // populate listview
      // search startup path
      SearchDirAndSubDirs(Application.StartupPath, listView1);

      SearchDirAndSubDirs(Program.commAppData, listView1);
      SearchDirAndSubDirs(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), listView1);

      // search device folders in program files
      SearchDirAndSubDirs(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), listView1);
      // An 8-byte pointer means a 64-bit process; PROCESSOR_ARCHITEW6432 being set means a 32-bit
      // process on 64-bit Windows. Either case adds the separate x86 Program Files folder.
      if ((8 == IntPtr.Size)
          || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
      {
        // 64 bit platform
        SearchDirAndSubDirs(Environment.GetEnvironmentVariable("ProgramFiles(x86)"), listView1);
      }

      // With no rows nothing can be selected, so OK leaves returnvalue and Program.settingsPath
      // unchanged.
      if (listView1.Items.Count == 0)
      {
        MessageBox.Show("No settings file found.", 
          "File not found", 
          MessageBoxButtons.OK, 
          MessageBoxIcon.Hand);
      }
      else
      {
        // Preselecting the first row lets a plain OK return a path.
        listView1.Items[0].Selected = true;
      }
    }

    private static void SearchDirAndSubDirs(string dir, ListView listView1)
    {
      // Search the given directory and one level of subdirectories
      if (String.IsNullOrEmpty(dir)) return; // Mono has no ProgramFiles folders
      SearchDir(dir, listView1);
      foreach (string subdir in Directory.GetDirectories(dir))
      {
        // Only first-level subfolders are scanned, and the test runs on the whole lowercased path,
        // so a match in a parent folder name also qualifies.
        if (subdir.ToLowerInvariant().Contains("adx") ||
          subdir.ToLowerInvariant().Contains("el-cell") ||
          subdir.ToLowerInvariant().Contains("ec-link"))
        {
          // A subfolder that cannot be read is skipped and the remaining subfolders are still
          // scanned.
          try
          {
            SearchDir(subdir, listView1);
          }
          catch
          {
          }
        }
      }
    }

    private static void SearchDir(string dir, ListView listView1)
    {
      foreach (string file in Directory.GetFiles(dir))
      {
        try
        {
          // An empty extension keeps the dot, e.g. "C:\a\settings.txt" becomes "C:\a\settings.";
          // it is used only to compare paths while ignoring the extension.
          string filenamenoext = Path.ChangeExtension(file, "");
          string filename = Path.GetFileName(file).ToLowerInvariant();
          string fileext = Path.GetExtension(file);
          // The name prefix is checked case-insensitively ("Settings_A.v2" passes), but fileext is
          // not lowercased, so ".TXT" fails the next test.
          if (filename.Length >= 8 && filename.Substring(0, 8) == "settings")
          {
            if ((fileext == ".txt") || (fileext == ".v2"))
            {
              bool FileAlreadyFound = false;
              foreach (ListViewItem item in listView1.Items)
              {
                string itemFilePath = item.SubItems[1].Text;
                string itemFileName = Path.ChangeExtension(itemFilePath, "");
                string itemFileExt = Path.GetExtension(itemFilePath);
                // An exact, case-sensitive string match; the same file found again from a second
                // search root also matches and is not added twice.
                if (itemFileName == filenamenoext)
                {
                  // Already found another file with the same path+name
                  // Only differs in extension. 
                  // Select the newest extension and skip this file.
                  itemFilePath = Path.ChangeExtension(itemFilePath,
                    GetNewestExtension(new string[] { fileext, itemFileExt }));
                  item.SubItems[1].Text = itemFilePath;
                  FileAlreadyFound = true;
                }
              }
              if (!FileAlreadyFound)
              {
                AddSettingsFile(file, listView1);
              }
            }
          }
        }
        catch
        {
          // do nothing here
        }
      }
    }

    private static void AddSettingsFile(string file, ListView listView1)
    {
      // Column 0 shows the bare file name; column 1 holds the full path that okButton_Click copies
      // out.
      ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(file));
      // Needed so the bold font set below applies only to the name cell.
      item.UseItemStyleForSubItems = false;
      item.SubItems.Add(file);
      item.SubItems[0].Font = new Font(item.SubItems[0].Font, item.SubItems[0].Font.Style | FontStyle.Bold);
      listView1.Items.Add(item);
    }

    private static string GetNewestExtension(string[] extensions)
    {
      // This implementation depends on the extensions to be in alphabetical order.
      // That is true for ".txt" and ".v2"
      Array.Sort(extensions, StringComparer.InvariantCulture);
      // The last element has the "highest" value.
      return extensions[extensions.GetUpperBound(0)];
    }

    private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Double-clicking empty space, with no selection, does nothing.
      if (listView1.SelectedItems.Count > 0)
        okButton.PerformClick();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      // Without a selection the form just closes and nothing is reported.
      if (listView1.SelectedItems.Count > 0)
      {
        Program.settingsPath = listView1.SelectedItems[0].SubItems[1].Text;
        returnvalue = DialogResult.OK;
      }
      Close();
    }

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so only the base disposal runs here.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectSettings));
      this.okButton = new System.Windows.Forms.Button();
      this.listView1 = new System.Windows.Forms.ListView();
      this.SuspendLayout();
      // 
      // okButton
      // 
      this.okButton.Location = new System.Drawing.Point(100, 187);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 0;
      this.okButton.Text = "button1";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // listView1
      // 
      this.listView1.Location = new System.Drawing.Point(25, 24);
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(235, 136);
      this.listView1.TabIndex = 1;
      this.listView1.UseCompatibleStateImageBehavior = false;
      // 
      // frmSelectSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 261);
      this.Controls.Add(this.listView1);
      this.Controls.Add(this.okButton);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmSelectSettings";
      this.Text = "Form1";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
