/*
 * Saves and restores WinForms control states as plain strings. TreeView and CheckedListBox states
 * become ';'-joined lists of the checked entries' texts, and are restored by matching those texts
 * exactly. Checkbox states go to a config store as "Да" or "Нет" under a key made of the form name
 * plus the control name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelreRa
{
    public static class HelperSleevesForm
    {
        /// <summary>
        /// Walks every root depth-first and records the full path of each checked node. For
        /// example, a checked child "B" under root "A" is stored as "A-&gt;B".
        /// </summary>
        public static string SaveTreeViewState(TreeView treeView)
        {
            List<string> checkedNodes = new List<string>();
            foreach (TreeNode node in treeView.Nodes)
                CollectCheckedNodes(node, "", checkedNodes);

            return string.Join(";", checkedNodes);
        }

        private static void CollectCheckedNodes(TreeNode node, string parentPath, List<string> checkedNodes)
        {
            // Root nodes have no prefix, so their path is just their text.
            string currentPath = string.IsNullOrEmpty(parentPath) ? node.Text : $"{parentPath}->{node.Text}";

            if (node.Checked)
                checkedNodes.Add(currentPath);

            foreach (TreeNode child in node.Nodes)
                CollectCheckedNodes(child, currentPath, checkedNodes);
        }


        /// <summary>
        /// Empty state leaves the tree untouched. Restoring only sets checks; nodes that are
        /// already checked but absent from the state stay checked.
        /// </summary>
        public static void LoadTreeViewState(TreeView treeView, string savedState)
        {
            if (string.IsNullOrEmpty(savedState))
                return;

            // Paths are matched by exact text, so sibling nodes with identical text share one path
            // and restore together.
            HashSet<string> checkedNodes = new HashSet<string>(savedState.Split(';'));

            foreach (TreeNode node in treeView.Nodes)
                RestoreCheckedNodes(node, "", checkedNodes);
        }

        private static void RestoreCheckedNodes(TreeNode node, string parentPath, HashSet<string> checkedNodes)
        {
            string currentPath = string.IsNullOrEmpty(parentPath) ? node.Text : $"{parentPath}->{node.Text}";

            if (checkedNodes.Contains(currentPath))
            {
                node.Checked = true;
                // Ancestors are expanded so that every restored checked node is visible.
                ExpandParentNodes(node);
            }

            foreach (TreeNode child in node.Nodes)
                RestoreCheckedNodes(child, currentPath, checkedNodes);
        }

        private static void ExpandParentNodes(TreeNode node)
        {
            TreeNode parent = node.Parent;
            while (parent != null)
            {
                parent.Expand();
                parent = parent.Parent;
            }
        }

        /// <summary>
        /// Entries are the items' ToString values, which is Name for ComboItem items.
        /// </summary>
        public static string SaveCheckedListBoxState(CheckedListBox checkedListBox)
        {
            List<string> checkedItems = new List<string>();
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                if (checkedListBox.GetItemChecked(i))
                    checkedItems.Add(checkedListBox.Items[i].ToString());
            }
            return string.Join(";", checkedItems);
        }

        /// <summary>
        /// Like the tree restore, this only checks items and never unchecks them.
        /// </summary>
        public static void LoadCheckedListBoxState(CheckedListBox checkedListBox, string savedState)
        {
            if (string.IsNullOrEmpty(savedState))
                return;

            HashSet<string> checkedItems = new HashSet<string>(savedState.Split(';'));
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                if (checkedItems.Contains(checkedListBox.Items[i].ToString()))
                    checkedListBox.SetItemChecked(i, true);
            }
        }

        //сохранение чек-боксы состояния версия для Story
        public static void SetStoryChekBox(CheckBox chbx, Form f1, GARDELIX.Config conf)
        {
            // The key is the form name joined directly to the checkbox name, for example
            // "FrmSettingForSleeves" followed by the control name.
            string FullName = f1.Name + chbx.Name;
            if (chbx.Checked)
                conf.Write(FullName, "Да");
            else
                conf.Write(FullName, "Нет");

        }

        //получение чек-боксы состояния версия для Story
        public static void GetStoryChekBox(CheckBox chbx, Form f1, GARDELIX.Config conf, string defaultValue)
        {
            // Any stored value other than "Да", including a defaultValue that differs from it,
            // leaves the box unchecked.
            string FullName = f1.Name + chbx.Name;
            string Status = conf.Read(FullName, defaultValue);
            if (Status == "Да")
                chbx.Checked = true;
            else
                chbx.Checked = false;
        }
    }
}
