/*
 * Drives Form1 through reflection the way its events would: a log dropped on the ID list fills
 * that list, and then a checked entry plus the ID-only box limit which lines the form's converter
 * writes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace logconv3.Tests
{
	/// <summary>
	/// The ID list and the ID filter as Form1 joins them (needs an X display)
	/// </summary>
	public class FormTests
	{
		/// <summary>
		/// Reads a private instance field of the form by name.
		/// </summary>
		static object Field(Form1 form, string name)
		{
			return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static void Drop(Form1 form, string handler, params string[] files)
		{
			// Wraps the paths as FileDrop data and invokes the private handler with the form
			// itself as sender.
			var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
			typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
		}

		[Fact]
		public void CheckedIdsFromTheIdListAreConverted()
		{
			string[] log = { JobTests.Record("00001234", "Hanako", "a"), JobTests.Record("00000001", "Taro", "b") };
			string file = JobTests.WriteLog(log);
			using (var form = new Form1())
			{
				typeof(Form1).GetMethod("Form1_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
				Drop(form, "checkedListBoxIdList_DragDrop", file);
				var list = (CheckedListBox)Field(form, "checkedListBoxIdList");
				// An entry shows the eight-digit ID followed by the name in parentheses.
				Assert.Equal("00001234(Hanako)", list.Items[0]);
				list.SetItemChecked(0, true);
				((CheckBox)Field(form, "checkBoxIdListOnly")).Checked = true;

				// A file that is not .txt reads the checked IDs and converts nothing.
				Drop(form, "Form1_DragDrop", Path.ChangeExtension(file, ".dat"));
				// Only the checked ID survives: the .dat drop copied the checked list into conv,
				// so Taro's line is left out.
				Assert.Equal(new[] { "Hanako:a" }, JobTests.ConvertLog((Convert)Field(form, "conv"), log));
			}
		}
	}
}
