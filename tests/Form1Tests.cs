/*
 * Drives Form1's OK button and checks its message boxes, with XDG_CONFIG_HOME pointing at a
 * temporary folder.
 */
namespace GetInstallFolder.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;


	public class Form1Tests
	{
		[Fact]
		public void OkShowsFailureThenCountAndPaths()
		{
			string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(config);
			// Set before the form is created; the first click runs while the folder is still
			// empty.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			Form1 form = new Form1();
			form.Show();
			Button ok = (Button)form.Controls["buttonGetFolder"];

			List<string> boxes = Click(ok);
			Assert.Single(boxes);
			Assert.StartsWith("The process failed: System.IO.DirectoryNotFoundException", boxes[0]);

			foreach (string name in new[] { "MIXTURE1", "MIXTURE_B", "Other" })
			{
				Directory.CreateDirectory(Path.Combine(config, "INTERNET Co.,Ltd", name));
			}
			// Three subfolders now exist; the expected count of 2 matches the two whose names
			// begin with MIXTURE, each reported in its own box.
			boxes = Click(ok);
			Assert.Equal(3, boxes.Count);
			Assert.Equal("The number of directories starting with p is 2", boxes[0]);
			Assert.All(boxes.Skip(1), path => Assert.StartsWith(config + "\\INTERNET Co.,Ltd\\", path));
			// Box order isn't assumed, so names are sorted ordinally before comparing.
			Assert.Equal(new[] { "MIXTURE1", "MIXTURE_B" }, boxes.Skip(1).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
			form.Close();
			Directory.Delete(config, true);
		}

		// Clicks OK and reads, then closes, each modal box it shows.
		static List<string> Click(Button ok)
		{
			List<string> boxes = new List<string>();
			// A Forms timer ticks on the UI thread, and the modal box's own message loop keeps
			// dispatching ticks while PerformClick blocks.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
				{
					FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null && box.Visible)
					{
						boxes.Add((string)text.GetValue(box));
						box.Close();
					}
				}
			};
			timer.Start();
			ok.PerformClick();
			timer.Dispose();
			return boxes;
		}
	}
}
