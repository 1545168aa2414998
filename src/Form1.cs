/*
 * Shows a small window whose only action, pressing OK, looks in a fixed subfolder of the current
 * user's roaming application data folder and reports each subdirectory whose name begins with
 * MIXTURE. The click handler builds the path, lists the matches, then shows the count and each
 * full path in separate message boxes.
 */
namespace GetInstallFolder
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.VisualC;
	using System.IO;


	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonGetFolder;
		private System.Windows.Forms.Label label_GetFolder;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonGetFolder = new System.Windows.Forms.Button();
			this.label_GetFolder = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonGetFolder
			// 
			this.buttonGetFolder.Location = new System.Drawing.Point(82, 33);
			this.buttonGetFolder.Name = "buttonGetFolder";
			this.buttonGetFolder.Size = new System.Drawing.Size(99, 26);
			this.buttonGetFolder.TabIndex = 0;
			this.buttonGetFolder.Text = "OK";
			this.buttonGetFolder.UseVisualStyleBackColor = true;
			this.buttonGetFolder.Click += new System.EventHandler(this.buttonGetFolder_Click);
			// 
			// label_GetFolder
			// 
			this.label_GetFolder.AutoSize = true;
			this.label_GetFolder.Location = new System.Drawing.Point(29, 9);
			this.label_GetFolder.Name = "label_GetFolder";
			this.label_GetFolder.Size = new System.Drawing.Size(199, 12);
			this.label_GetFolder.TabIndex = 1;
			this.label_GetFolder.Text = "Application Data Folder を取得します。";
			this.label_GetFolder.Click += new System.EventHandler(this.label_GetFolder_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(255, 73);
			this.Controls.Add(this.label_GetFolder);
			this.Controls.Add(this.buttonGetFolder);
			this.Name = "Form1";
			this.Text = "Folder取得";
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		private void label_GetFolder_Click(object sender, System.EventArgs e)
		{
	
		}


		private void buttonGetFolder_Click(object sender, System.EventArgs e)
		{
			string root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
		
			try 
			{
				// The pattern matches names starting with MIXTURE, without regard to case on
				// Windows; if the subfolder does not exist, this throws and control goes to the
				// catch block.
				string[] dirs = Directory.GetDirectories((root + "\\INTERNET Co.,Ltd\\"), "MIXTURE*");

				int length = dirs.Length;
				System.Windows.Forms.MessageBox.Show("The number of directories starting with p is " + length);
				// Each match gets its own modal box, so each must be closed before the next one
				// appears.
				foreach (string dir in dirs) 
				{
					System.Windows.Forms.MessageBox.Show(dir);
				}
			} 
			catch (System.Exception excpt) 
			{
				// ToString gives the exception type, message and stack trace.
				System.Windows.Forms.MessageBox.Show("The process failed: " + excpt.ToString());
			}
		}
	}
}
