/*
 * Shows a modal folder picker: a tree of drives and folders that loads each level only when it is
 * expanded, plus a path box that can be typed into and submitted with Enter. ShowBox creates the
 * form, and its static result stays "CANCEL" unless OK finds the typed path on disk; then the
 * result is that path with a trailing backslash. A 1500 ms timer adds and removes drive nodes, and
 * each readable drive gets a watcher for folder-name changes. Watcher events only record the
 * latest path and restart a 200 ms timer, whose tick refreshes the parent node of that path.
 * Unreadable drives and folders are drawn in grey and cannot be selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace WelreLix {
	public partial class folderdialog:Form {
		/// <summary>
		/// Image order matches the names in ls_drives, so a drive type name's position in ls_drives
		/// is its image index; index 0 is the folder image.
		/// </summary>
		public ImageList il_drives = new ImageList();
		public List<string> ls_drives = new List<string>();
		/// <summary>
		/// One watcher per readable drive root, such as "C:\"; each is disposed by pr_remove_fsw
		/// when its drive disappears, and all are disposed by Dispose.
		/// </summary>
		public List<FileSystemWatcher> li_filesystemwatchers = new List<FileSystemWatcher>();

		/// <summary>
		/// Latest path reported by any watcher event; tmr_fsw_Tick reads it, so of a burst of
		/// events only the last path is refreshed.
		/// </summary>
		public string st_fullpath_update_node = "";
		/// <summary>
		/// The form that ShowBox shows; OK and Cancel dispose it through this field, which ends
		/// ShowDialog.
		/// </summary>
		private static folderdialog mb_work;
		private static string st_returnmsg;
		public TreeNode tn_work;

		public int in_test;

		public drive _drive;
		public drives _drives;
		public folder _folder;
		public folders _folders;

		/// <summary>
		/// Texts from the caller: entry 0 is the title of every warning, and entries 1 to 3 are
		/// templates whose ¤ is replaced by the drive or path concerned.
		/// </summary>
		public string[] st_text;

		/// <summary>
		/// Result of listing subfolders: when the listing throws, access is false and items stays
		/// empty.
		/// </summary>
		public class dirinfo {
			public bool access = true;
			public DirectoryInfo[] items = new DirectoryInfo[0];
			public dirinfo() {
			}
		}

		public class folder {
			public int level;
			public string name;
			public bool subfolders = false;
			public bool current = false;
			public bool ready = true;

			public folder() {
			}
		}

		public class folders {
			public List<folder> items;
		}

		/// <summary>
		/// name is the drive root without its backslash, e.g. "C:"; ready is false when the root
		/// could not be listed.
		/// </summary>
		public class drive {
			public string name;
			public bool subfolders;
			public bool ready = true;
			public string drivetype = "";

			public drive() {
			}
		}

		public class drives {
			public List<drive> items;
		}

		/// <summary>
		/// The image list and ls_drives must be filled before pr_load_all, because drive nodes look
		/// up their image index in ls_drives.
		/// </summary>
		public folderdialog() {
			InitializeComponent();

			pr_make_imagelist();
			trv_folders.ImageList = il_drives;
			pr_load_all();
			
		}

		public static string ShowBox(string par_path, string par_title, string[] par_text) {
			mb_work = new folderdialog();
			st_returnmsg = "CANCEL";
			mb_work.Text = " " + par_title;
			mb_work.st_text = par_text;
			mb_work.tbx_path.Text = par_path;
			mb_work.ShowDialog();
			// The close box only hides a modal form, so it is released here; OK and Cancel have
			// released it already.
			mb_work.Dispose();
			return st_returnmsg;
		}

		/// <summary>
		/// Starts from an empty drive list, so every drive found counts as new and all drive nodes
		/// are built.
		/// </summary>
		public void pr_load_all() {
			_drives = new drives();
			_drives.items = new List<drive>();
			pr_load_drives();
		}

		/// <summary>
		/// Removes vanished drives first, then adds unknown ones; a known drive is never reread, so
		/// one added while unreadable stays grey until it leaves the GetDrives list. Nodes are
		/// rebuilt only when something changed.
		/// </summary>
		public void pr_load_drives() {
			bool change = false;
			DriveInfo[] drives = DriveInfo.GetDrives();
			change = fn_clean_drives(drives);
			foreach (DriveInfo drive in drives) {
				_drive = new drive();
				_drive.name = drive.Name.Replace("\\", "");
				if (!fn_driveexist(_drive.name)) {
					_drive.drivetype = drive.DriveType.ToString();
					dirinfo di = fn_getdirectoryinfo(drive.Name);
					if (di.items.Length > 0) {
						_drive.subfolders = true;
					}
					if (di.access) {
						pr_create_fsw(drive.Name);
					} else {
						_drive.ready = false;
					}
					
					_drives.items.Add(_drive);
					change = true;
				}
			}

			if (!change) {
				return;
			}
			_drives.items.Sort(delegate(drive d1, drive d2) { return d1.name.CompareTo(d2.name); });
			pr_make_drive_nodes();
		}

		/// <summary>
		/// Deletes root nodes whose drive is gone, then merges each drive into the sorted roots; a
		/// node with equal text is kept as it is, so an expanded drive keeps its children.
		/// </summary>
		public void pr_make_drive_nodes() {
			int i =trv_folders.Nodes.Count;
			bool found;
			while (i > 0) {
				i--;
				found = false;
				foreach (drive drv in _drives.items) {
					if (drv.name.ToUpper() == trv_folders.Nodes[i].Text.ToUpper()) {
						found = true;
					}
				}

				if (!found) {
					pr_clean_nodes(trv_folders.Nodes[i]);
					trv_folders.Nodes[i].Remove();
				}
			}

			foreach (drive drv in _drives.items) {
				tn_work = new TreeNode();
				tn_work.Text = drv.name;
				tn_work.ImageIndex = fn_get_imageindex(drv.drivetype);
				tn_work.SelectedImageIndex = tn_work.ImageIndex;
				if (drv.subfolders) {
					// Placeholder child that makes the tree show an expand marker;
					// pr_make_folder_nodes removes it on the first expand.
					TreeNode tn_dummy = new TreeNode();
					tn_dummy.Name = "DUMMY";
					tn_dummy.Tag = "DUMMY";
					tn_work.Nodes.Add(tn_dummy);
				}

				if (!drv.ready) {
					tn_work.ForeColor = SystemColors.GrayText;
				}

				i = 0;
				int val = -2;
				// Example: with roots C: and E:, adding D: compares 1 against C: and -1 against
				// E:, so it is inserted at index 1; if no node sorts after it, val is not 0, i
				// equals Count, and it is appended.
				for (; i < trv_folders.Nodes.Count; i++) {
					val = tn_work.Text.CompareTo(trv_folders.Nodes[i].Text);
					if (val == -1) {
						trv_folders.Nodes.Insert(i, tn_work);
						break;

					} else if (val == 0) {
						break;
					}
				}
				if ((val != 0) && (i == trv_folders.Nodes.Count)) {
					trv_folders.Nodes.Add(tn_work);
				}
			}
		}

		/// <summary>
		/// Fills _folders with the sorted subfolders of par_path, listing each one a level deeper
		/// to learn whether it has children and can be read.
		/// </summary>
		public void pr_load_folders(string par_path) {
			string path = par_path;
			// Adds a trailing backslash, so a bare drive name such as "C:" names the root rather
			// than the drive's current directory.
			if (path.Substring(path.Length - 1, 1) != "\\") {
				path = path + "\\";
			}

			dirinfo di = fn_getdirectoryinfo(path);

			_folders = new folders();
			_folders.items = new List<folder>();

			foreach (DirectoryInfo fld in di.items) {
				dirinfo sldi = fn_getdirectoryinfo(fld.FullName);

				_folder = new folder();
				_folder.ready = sldi.access;
				_folder.name = fld.Name;
				if (sldi.items.Length > 0) {
					_folder.subfolders = true;
				}
				_folders.items.Add(_folder);


			}
			_folders.items.Sort(delegate(folder d1, folder d2) { return d1.name.CompareTo(d2.name); });
		}

		/// <summary>
		/// Brings par_node's children in line with _folders: placeholders and children no longer on
		/// disk are removed with their subtrees, existing ones stay untouched, and new ones are
		/// inserted in order as in pr_make_drive_nodes.
		/// </summary>
		public void pr_make_folder_nodes(TreeNode par_node) {
			int i = par_node.Nodes.Count;
			bool found;
			while (i > 0) {
				i--;
				if ((par_node.Nodes[i].Tag != null) && (par_node.Nodes[i].Tag.ToString() == "DUMMY")) {
					found = false;
				} else {
					found = false;
					foreach (folder fld in _folders.items) {
						if (fld.name.ToUpper() == par_node.Nodes[i].Text.ToUpper()) {
							found = true;
						}
					}
				}
				
				if (!found) {
					
					pr_clean_nodes(par_node.Nodes[i]);
					par_node.Nodes[i].Remove();
				}
			}

			foreach (folder fld in _folders.items) {
				tn_work = new TreeNode();
				tn_work.Text = fld.name;
				tn_work.ImageIndex = 0;
				tn_work.SelectedImageIndex = 0;
				if (fld.subfolders) {
					TreeNode tn_dummy = new TreeNode();
					tn_dummy.Name = "DUMMY";
					tn_dummy.Tag = "DUMMY";
					tn_work.Nodes.Add(tn_dummy);
				}

				if (!fld.ready) {
					tn_work.ForeColor = SystemColors.GrayText;
				}

				i = 0;
				int val = -2;
				for (; i < par_node.Nodes.Count; i++) {
					val = tn_work.Text.CompareTo(par_node.Nodes[i].Text);
					if (val == -1) {
						par_node.Nodes.Insert(i, tn_work);
						break;

					} else if (val == 0) {
						break;
					}
				}
				if ((val != 0) && (i == par_node.Nodes.Count)) {
					par_node.Nodes.Add(tn_work);
				}
			}
		}

		/// <summary>
		/// Does not throw on an unreadable or missing path; the failure is reported through access
		/// instead.
		/// </summary>
		public dirinfo fn_getdirectoryinfo(string par_path) {
			DirectoryInfo di = new DirectoryInfo(par_path);
			return fn_getdirectoryinfo(di);
		}

		public dirinfo fn_getdirectoryinfo(DirectoryInfo par_dirinfo) {
			dirinfo di = new dirinfo();
			try {
				di.items = par_dirinfo.GetDirectories();
			} catch {
				di.access = false;
			}
			return di;
		}

		/// <summary>
		/// Matches a DriveType name case-insensitively against entries 1 to 7; any other name gets
		/// 7, the unknown-drive image.
		/// </summary>
		public int fn_get_imageindex(string par_name) {
			for (int i = 1; i < 8; i++) {
				if (ls_drives[i].ToUpper() == par_name.ToUpper()) {
					return i;
				}
			}
			return 7;
		}

		public void pr_make_imagelist() {
			il_drives.Images.Add(pbx_foldericon.Image);
			il_drives.Images.Add(pbx_HDCDRom.Image);
			il_drives.Images.Add(pbx_HDFixed.Image);
			il_drives.Images.Add(pbx_HDNetwork.Image);
			il_drives.Images.Add(pbx_HDNoRootDirectory.Image);
			il_drives.Images.Add(pbx_HDRam.Image);
			il_drives.Images.Add(pbx_HDRemovable.Image);
			il_drives.Images.Add(pbx_HDUnknown.Image);
			ls_drives.Add("FOLDER");
			ls_drives.Add("CDROM");
			ls_drives.Add("FIXED");
			ls_drives.Add("NETWORK");
			ls_drives.Add("NOROOTDIRECTORY");
			ls_drives.Add("RAM");
			ls_drives.Add("REMOVABLE");
			ls_drives.Add("UNKNOWN");
		}

		/// <summary>
		/// Adds the sorted subfolders of par_drive that par_treenode lacks, without expand markers;
		/// an unreadable drive only greys the node.
		/// </summary>
		public void pr_load_drive(string par_drive, TreeNode par_treenode) {
			dirinfo di = fn_getdirectoryinfo(par_drive);

			folders fld = new folders();
			fld.items = new List<folder>();

			foreach (DirectoryInfo dir in di.items) {
				if (fn_findfromname(dir.Name, par_treenode) == null) {
					folder f = new folder();
					f.name = dir.Name;
					fld.items.Add(f);
				}
			}
			if (!di.access) {
				par_treenode.ForeColor = SystemColors.GrayText;
				return;
			}

			fld.items.Sort(delegate(folder d1, folder d2) { return d1.name.CompareTo(d2.name); });

			foreach (folder f in fld.items) {
				tn_work = new TreeNode();
				tn_work.Text = f.name;
				tn_work.ImageIndex = 0;
				tn_work.SelectedImageIndex = 0;

				int i = 0;
				for (; i < par_treenode.Nodes.Count; i++) {
					if (tn_work.Text.CompareTo(par_treenode.Nodes[i].Text) == -1) {
						par_treenode.Nodes.Insert(i, tn_work);
						break;
					}
				}
				if (i == par_treenode.Nodes.Count) {
					par_treenode.Nodes.Add(tn_work);
				}
			}
		}

		/// <summary>
		/// Example: "C:\a\b" splits into C:, a and b; the loop merges "C:\" into node C:, finds and
		/// expands a, then merges "C:\a\" into a, finds b and selects it.
		/// </summary>
		public void pr_select_path(string par_path) {
			string[] str = par_path.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
			if (str.Length == 0) {
				return;
			}
			TreeNode currnode = fn_findfromname(str[0], null);
			TreeNode testnode = null;

			if (currnode == null) {
				mboxwarn_ok.ShowBox(st_text[1].Replace("¤", str[0] + "\\"), st_text[0]);
				trv_folders.SelectedNode = null;
				return;
			}

			if (str.Length == 1) {
				currnode.Expand();
				trv_folders.TopNode = currnode;
				return;
			}

			string path = "";
			int i = 0;
			for (; i < str.Length-1; i++) {
				path = path + str[i]+"\\";
				pr_load_folders(path);
				pr_make_folder_nodes(currnode);
				currnode = fn_findfromname(str[i + 1], currnode);
				if (currnode == null) {
					break;
				}
				testnode = currnode;
				currnode.Expand();
				
			}

			// On a miss, the deepest node found is selected (none if the first folder is missing),
			// and str[i+1] is the name that was not found.
			if (currnode == null) {
				trv_folders.SelectedNode = testnode;
				mboxwarn_ok.ShowBox(st_text[3].Replace("¤", str[i+1]), st_text[0]);
			} else {
				trv_folders.SelectedNode = currnode;
			}
			if (trv_folders.SelectedNode != null) {
				tbx_path.Text = trv_folders.SelectedNode.FullPath;
			}
		}

		public bool fn_driveexist(string par_name) {
			if (_drives.items == null || _drives.items.Count == 0) {
				return false;
			}
			foreach (drive drv in _drives.items) {
				if (drv.name.ToUpper() == par_name.ToUpper()) {
					return true;
				}
			}
			return false;
		}

		public void pr_clean_nodes(TreeNode par_node) {
			foreach (TreeNode tn in par_node.Nodes) {
				if (tn.Nodes.Count > 0) {
					pr_clean_nodes(tn);
				}
			}
			par_node.Nodes.Clear();
		}

		/// <summary>
		/// Drops drives missing from par_drive, disposing their watchers, and returns true if any
		/// were dropped; a null or empty list resets _drives and returns false.
		/// </summary>
		public bool fn_clean_drives(DriveInfo[] par_drive) {
			if ((par_drive == null) || (par_drive.Length == 0)) {
				_drives = new drives();
				_drives.items = new List<drive>();
				return false;
			}

			int i = _drives.items.Count;
			bool found;
			bool change = false;
			while (i > 0) {
				i--;
				found = false;
				foreach (DriveInfo drive in par_drive) {
					if (drive.Name.ToUpper().Replace("\\", "") == _drives.items[i].name.ToUpper()) {
						found = true;
					}
				}
				if (!found) {
					change = true;
					pr_remove_fsw(_drives.items[i].name);
					_drives.items.RemoveAt(i);
				}
			}
			return (change);
		}

		/// <summary>
		/// Case-insensitive match on node text among the roots when par_node is null, otherwise
		/// among par_node's children; returns null when nothing matches.
		/// </summary>
		public TreeNode fn_findfromname(string par_name, TreeNode par_node) {
			if (par_node == null) {
				foreach (TreeNode tn in trv_folders.Nodes) {
					if (tn.Text.ToUpper() == par_name.ToUpper()) {
						return tn;
					}
				}
			} else {
				foreach (TreeNode tn in par_node.Nodes) {
					if (tn.Text.ToUpper() == par_name.ToUpper()) {
						return tn;
					}
				}
			}
			return null;
		}

		public void pr_remove_fsw(string par_drive) {
			int i = li_filesystemwatchers.Count;
			while (i > 0) {
				i--;
				// Watcher paths are compared with backslashes removed, so "D:\" matches the drive
				// name "D:".
				if (par_drive.ToUpper() == li_filesystemwatchers[i].Path.Replace("\\", "").ToUpper()) {
					li_filesystemwatchers[i].Dispose();
					li_filesystemwatchers.RemoveAt(i);
				}
			}
		}
		/// <summary>
		/// Watches one drive root and its subdirectories for directory-name changes only; a root
		/// that is already watched is skipped.
		/// </summary>
		public void pr_create_fsw(string par_drive) {
			string drive = par_drive;
			if (drive.LastIndexOf("\\") != par_drive.Length - 1) {
				drive = par_drive + "\\";
			}

			foreach (FileSystemWatcher fsw in li_filesystemwatchers) {
				if (fsw.Path.ToUpper() == drive.ToUpper()) {
					return;
				}
			}

			FileSystemWatcher fileSystemWatcher = new FileSystemWatcher();
				fileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.fsw_surveillance_Renamed);
				fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.fsw_surveillance_Change);
				fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.fsw_surveillance_Change);
				fileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.fsw_surveillance_Change);

			fileSystemWatcher.IncludeSubdirectories = true;
			fileSystemWatcher.Path = drive;

			// Makes the watcher raise its events on the form's thread, so the handlers can use the
			// timer and tree directly.
			fileSystemWatcher.SynchronizingObject = this;
			fileSystemWatcher.NotifyFilter = NotifyFilters.DirectoryName;
			fileSystemWatcher.EnableRaisingEvents = true;

			li_filesystemwatchers.Add(fileSystemWatcher);
		}
		/// <summary>
		/// Example: for "C:\a\b\new" the loop walks C:, a and b, giving up if one is missing or if
		/// C: or a is collapsed; b, the parent, is then reloaded when expanded, or else only given
		/// an expand marker.
		/// </summary>
		public void pr_update_node(string par_path) {
			if (par_path.Trim() == "") {
				return;
			}
			string[] str = par_path.Split(new string[]{"\\"}, StringSplitOptions.RemoveEmptyEntries);
			TreeNode currnode = null;
			string path = "";
			int i = 0;
			for (; i < str.Length-1; i++) {
				path = path + str[i] + "\\";
				try {
					currnode = fn_findfromname(str[i], currnode);
					if ( (currnode == null ) || (!currnode.IsExpanded & (i<(str.Length -2)))) {
						return;
					}
				} catch {
					return;
				}
			}

			if (currnode.IsExpanded) {
				pr_load_folders(path);
				pr_make_folder_nodes(currnode);
			} else {
				TreeNode tn_dummy = new TreeNode();
				tn_dummy.Name = "DUMMY";
				tn_dummy.Tag = "DUMMY";
				currnode.Nodes.Add(tn_dummy);
			}
		}

		/// <summary>
		/// The trimmed text is not empty here, since tbx_path_TextChanged disables OK for blank
		/// text.
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e) {
			string path = tbx_path.Text.Trim();
			if (path.Substring(path.Length - 1) != "\\") {
				path += "\\";
			}
			if (!Directory.Exists(path)) {
				DriveInfo[] drives = DriveInfo.GetDrives();
				bool found = false;
				// The drive part runs up to the first backslash, e.g. "X:\foo\" gives "X:\", the
				// same form as DriveInfo.Name; whether it exists picks the folder or the drive
				// warning.
				string drvpath = path.Substring(0, path.IndexOf("\\") + 1);
				
				foreach (DriveInfo drv in drives) {
					if (drv.Name.ToUpper() == drvpath.ToUpper()) {
						found = true;
					}
				}
				if (found) {
					mboxwarn_ok.ShowBox(st_text[2].Replace("¤", path), st_text[0]);
				} else {
					mboxwarn_ok.ShowBox(st_text[1].Replace("¤", drvpath), st_text[0]);
				}
				
				return;
			}
			st_returnmsg = path;
			folderdialog.mb_work.Dispose();
		}

		private void btn_no_Click(object sender, EventArgs e) {
			folderdialog.mb_work.Dispose();
		}

		private void trv_folders_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
			if (SystemColors.GrayText == e.Node.ForeColor) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Rereads the folder on every expand, so a reopened node shows its current contents.
		/// </summary>
		private void trv_folders_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			pr_load_folders(e.Node.FullPath);
			pr_make_folder_nodes(e.Node);
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void trv_folders_AfterSelect(object sender, TreeViewEventArgs e) {
			tbx_path.Text = e.Node.FullPath;
			// A root's FullPath is just "C:", so the backslash is added to name the root.
			if (e.Node.Parent == null) {
				tbx_path.Text += "\\";
			}
		}

		private void fsw_surveillance_Change(object sender, FileSystemEventArgs e) {
			if ((e == null) || (e.FullPath.Trim() == "")) {
				return;
			}
			st_fullpath_update_node = e.FullPath;
			
			// Restarting the timer means a burst of events causes one refresh, 200 ms after the
			// last event.
			tmr_fsw.Stop();
			tmr_fsw.Start();
			
		}

		private void fsw_surveillance_Renamed(object sender, RenamedEventArgs e) {
			if ((e == null) || (e.FullPath.Trim() == "")) {
				return;
			}
			st_fullpath_update_node = e.FullPath;

			tmr_fsw.Stop();
			tmr_fsw.Start();
			
		}

		private void tbx_path_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				pr_select_path(tbx_path.Text);
			}
		}

		private void tmr_checkdrives_Tick(object sender, EventArgs e) {
			pr_load_drives();
		}

		private void tbx_path_TextChanged(object sender, EventArgs e) {
			bool ena = true;
			if (tbx_path.Text.Trim() == "") {
				ena = false;
			}
			btn_ok.Enabled = ena;
		}

		/// <summary>
		/// Navigates to the path ShowBox put in the box, once the form is on screen.
		/// </summary>
		private void folderdialog_Shown(object sender, EventArgs e) {
			pr_select_path(tbx_path.Text);
		}

		/// <summary>
		/// Runs once per start; the first tick after the form opens sees an empty path, which
		/// pr_update_node ignores.
		/// </summary>
		private void tmr_fsw_Tick(object sender, EventArgs e) {
			pr_update_node(st_fullpath_update_node);
			tmr_fsw.Stop();
		}

		private void btn_ok_EnabledChanged(object sender, EventArgs e) {
			if (btn_ok.Enabled) {
				btn_ok.Image = pbx_ok_enabled.Image;
			} else {
				btn_ok.Image = pbx_ok_disabled.Image;
			}
		}

	} 
}
