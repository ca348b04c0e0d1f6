/*
 * Shows the four main registry hives in a tree view that reads subkeys lazily, one level ahead of
 * what the user sees. RootNodes adds each hive and fills in its first level of subkeys. Just
 * before a node expands, OnBeforeExpand fills in each of its children, so children that have
 * subkeys show an expand sign. AddBranch turns one key's subkey names into child nodes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
namespace RegistryTreeWithClass
{
	public class RegistryTreeClass : TreeView
	{
		public RegistryTreeClass()
		{
			this.ImageList = new ImageList();
			this.ImageList.Images.Add(new Bitmap(this.GetType(), "CLOSED.BMP"));
			this.ImageList.Images.Add(new Bitmap(this.GetType(), "OPEN.BMP"));
			RootNodes();
		}
		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			base.OnBeforeExpand(e);
			this.BeginUpdate();
			foreach(TreeNode tn in e.Node.Nodes)
			{
				AddBranch(tn);
			}
			this.EndUpdate();
		}
	
		public void RootNodes()
		{
			this.BeginUpdate();
			TreeNode classesRoot = new TreeNode("HKEY_CLASSES_ROOT", 0, 1);
			this.Nodes.Add(classesRoot);
			this.AddBranch(classesRoot);
			TreeNode currentUserRoot = new TreeNode("HKEY_CURRENT_USER", 0, 1);
			this.Nodes.Add(currentUserRoot);
			this.AddBranch(currentUserRoot);
			TreeNode localMachineRoot = new TreeNode("HKEY_LOCAL_MACHINE", 0, 1);
			this.Nodes.Add(localMachineRoot);
			this.AddBranch(localMachineRoot);
			TreeNode usersRoot = new TreeNode("HKEY_USERS", 0, 1);
			this.Nodes.Add(usersRoot);
			this.AddBranch(usersRoot);
			this.SelectedNode = localMachineRoot;
			this.EndUpdate();
		}
		public void AddBranch(TreeNode tn)
		{
			// A node that already has children has been read before, so expanding it again adds no
			// duplicates.
			if(tn.Nodes.Count > 0)
				return;
			string s = tn.FullPath;
			RegistryKey rk = null;
			if(s.StartsWith("HKEY_CLASSES_ROOT"))
				rk = Registry.ClassesRoot;
			else if(s.StartsWith("HKEY_CURRENT_USER"))
				rk = Registry.CurrentUser;
			else if(s.StartsWith("HKEY_LOCAL_MACHINE"))
				rk = Registry.LocalMachine;
			else if(s.StartsWith("HKEY_USERS"))
				rk = Registry.Users;
			RegistryKey rks = null;
			try
			{
				if(tn.Parent != null)
				{
					// The text before the first separator is the hive name. For example,
					// HKEY_CURRENT_USER\Software\X becomes Software\X, which is opened relative to
					// the hive.
					int intPos = s.IndexOf(this.PathSeparator);
					string sSubKey = s.Substring(intPos + 1);
					rks = rk.OpenSubKey(sSubKey);
				}
				else
					rks = rk;
			}
			catch
			{
				return;
			}
			if(rks == null)
				return;
			foreach(string rn in rks.GetSubKeyNames())
			{
				TreeNode tnNew = new TreeNode(rn, 0, 1);
				tn.Nodes.Add(tnNew);
			}
			if(rks != rk)
				rks.Close();
		}
	}
}
