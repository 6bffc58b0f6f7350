/*
 * Modal dialog that collects the duplication mode, the find and replace texts for renaming, and a
 * view template for the copies. The constructor fills the template combo from the list it
 * receives, wires the help buttons, translates the form and restores the last mode and texts from
 * Config. FrmCopyViews_FormClosed writes these values back along with the window position, so they
 * carry over between runs. The command reads the public controls rbt1 to rbt3, tbx1, tbx2 and cmb1
 * directly.
 */
using GARDELIX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LannoVo
{
	public class FrmCopyViews : BimForm
	{
		public FrmCopyViews(List<string> ViewTemplates)
		{
			this._designerSize=new Size(284, 316);
			this.InitializeComponent();
			base.KeyDown+=new KeyEventHandler((object sender, KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this));
			this.btnYouTube.Click+=((object sender, EventArgs e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(this.namePlug, 
				1)));
			this.btnYouTube.MouseEnter+=((object sender, EventArgs e) => HelpForms.btnYouTube_MouseEnter(this.namePlug, btnYouTube));
			this.btnYouTube.MouseLeave+=new EventHandler(HelpForms.btnYouTube_MouseLeave);
			this.cmb1.Items.AddRange(ViewTemplates.ToArray());
			this.Location=HelpForms.Position();
			btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
			btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
			btnGuide.Image = new Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
			btnGuide.Click += new EventHandler((object sender, EventArgs e) => HelpForms.OpenInstruction(namePlug));
			TR.TranslateForm(this);
			Config config=new Config("");
			this.btnYouTube.Image = new Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
			// A stored 1, 2 or 3 checks the matching radio button, and a missing entry defaults to
			// 1; any other value leaves all three unchecked.
			string num=config.Read("FrmCopyViewsrbt", "1");
			string text=num;
			bool flag=text=="1";
			if (flag)
			{
				this.rbt1.Checked=true;
			}
			else
			{
				bool flag2=text=="2";
				if (flag2)
				{
					this.rbt2.Checked=true;
				}
				else
				{
					bool flag3=text=="3";
					if (flag3)
					{
						this.rbt3.Checked=true;
					}
				}
			}
			this.tbx1.Text=config.Read("FrmCopyViewstbx1", "");
			this.tbx2.Text=config.Read("FrmCopyViewstbx2", "");
		}

		private void FrmCopyViews_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs on every close, including one without OK, so the current choices are saved even
			// when nothing was copied.
			Config config=new Config("");
			config.Write("X", base.Location.X.ToString());
			config.Write("Y", base.Location.Y.ToString());
			bool @checked=this.rbt1.Checked;
			if (@checked)
			{
				config.Write("FrmCopyViewsrbt", "1");
			}
			bool checked2=this.rbt2.Checked;
			if (checked2)
			{
				config.Write("FrmCopyViewsrbt", "2");
			}
			bool checked3=this.rbt3.Checked;
			if (checked3)
			{
				config.Write("FrmCopyViewsrbt", "3");
			}
			config.Write("FrmCopyViewstbx1", this.tbx1.Text);
			config.Write("FrmCopyViewstbx2", this.tbx2.Text);
		}

		protected override void Dispose(bool disposing)
		{
			bool flag=disposing && this.components!=null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rbt1=new RadioButton();
			this.rbt2=new RadioButton();
			this.rbt3=new RadioButton();
			this.btnOk=new Button();
			this.tbx2=new TextBox();
			this.tbx1=new TextBox();
			this.label2=new Label();
			this.label3=new Label();
			this.cmb1=new ComboBox();
			this.groupBox2=new GroupBox();
			this.groupBox3=new GroupBox();
			this.groupBox1=new GroupBox();
			this.btnYouTube=new Button();
			this.btnGuide=new Button();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.rbt1.AutoSize=true;
			this.rbt1.Location=new Point(8, 23);
			this.rbt1.Name="rbt1";
			this.rbt1.Size=new Size(192, 19);
			this.rbt1.TabIndex=1;
			this.rbt1.TabStop=true;
			this.rbt1.Text="Копирование без детализации";
			this.rbt1.UseVisualStyleBackColor=true;
			this.rbt2.AutoSize=true;
			this.rbt2.Location=new Point(8, 47);
			this.rbt2.Name="rbt2";
			this.rbt2.Size=new Size(186, 19);
			this.rbt2.TabIndex=2;
			this.rbt2.TabStop=true;
			this.rbt2.Text="Копирование c детализацией";
			this.rbt2.UseVisualStyleBackColor=true;
			this.rbt3.AutoSize=true;
			this.rbt3.Location=new Point(8, 71);
			this.rbt3.Name="rbt3";
			this.rbt3.Size=new Size(111, 19);
			this.rbt3.TabIndex=3;
			this.rbt3.TabStop=true;
			this.rbt3.Text="Зависимый вид";
			this.rbt3.UseVisualStyleBackColor=true;
			this.btnOk.BackColor=Color.FromArgb(224, 224, 224);
			this.btnOk.DialogResult=DialogResult.OK;
			this.btnOk.Font=new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.btnOk.Location=new Point(180, 278);
			this.btnOk.Name="btnOk";
			this.btnOk.Size=new Size(90, 30);
			this.btnOk.TabIndex=6;
			this.btnOk.Text="Готово";
			this.btnOk.UseVisualStyleBackColor=false;
			this.tbx2.Location=new Point(76, 54);
			this.tbx2.Name="tbx2";
			this.tbx2.Size=new Size(167, 23);
			this.tbx2.TabIndex=5;
			this.tbx1.Location=new Point(76, 22);
			this.tbx1.Name="tbx1";
			this.tbx1.Size=new Size(167, 23);
			this.tbx1.TabIndex=4;
			this.label2.AutoSize=true;
			this.label2.Location=new Point(10, 25);
			this.label2.Name="label2";
			this.label2.Size=new Size(44, 15);
			this.label2.TabIndex=0;
			this.label2.Text="Найти ";
			this.label3.AutoSize=true;
			this.label3.Location=new Point(10, 57);
			this.label3.Name="label3";
			this.label3.Size=new Size(60, 15);
			this.label3.TabIndex=0;
			this.label3.Text="Заменить";
			this.cmb1.FormattingEnabled=true;
			this.cmb1.Location=new Point(15, 19);
			this.cmb1.Name="cmb1";
			this.cmb1.Size=new Size(228, 23);
			this.cmb1.TabIndex=9;
			this.groupBox2.Controls.Add(this.rbt1);
			this.groupBox2.Controls.Add(this.rbt2);
			this.groupBox2.Controls.Add(this.rbt3);
			this.groupBox2.Location=new Point(15, 15);
			this.groupBox2.Name="groupBox2";
			this.groupBox2.Size=new Size(255, 100);
			this.groupBox2.TabIndex=6;
			this.groupBox2.TabStop=false;
			this.groupBox2.Text="Тип копирования выбранных видов";
			this.groupBox3.Controls.Add(this.tbx2);
			this.groupBox3.Controls.Add(this.tbx1);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Location=new Point(15, 125);
			this.groupBox3.Name="groupBox3";
			this.groupBox3.Size=new Size(255, 87);
			this.groupBox3.TabIndex=6;
			this.groupBox3.TabStop=false;
			this.groupBox3.Text="При копировании изменить имя вида";
			this.groupBox1.Controls.Add(this.cmb1);
			this.groupBox1.Location=new Point(15, 218);
			this.groupBox1.Name="groupBox1";
			this.groupBox1.Size=new Size(255, 52);
			this.groupBox1.TabIndex=10;
			this.groupBox1.TabStop=false;
			this.groupBox1.Text="К новым видам применить шаблон";
			this.btnYouTube.Anchor=(AnchorStyles.Bottom|AnchorStyles.Left);
			this.btnYouTube.BackColor=Color.WhiteSmoke;
			this.btnYouTube.FlatAppearance.BorderColor=Color.WhiteSmoke;
			this.btnYouTube.FlatAppearance.BorderSize=0;
			this.btnYouTube.FlatAppearance.MouseDownBackColor=Color.WhiteSmoke;
			this.btnYouTube.FlatAppearance.MouseOverBackColor=Color.WhiteSmoke;
			this.btnYouTube.FlatStyle=FlatStyle.Flat;
			this.btnYouTube.ForeColor=SystemColors.ButtonHighlight;
			this.btnYouTube.Image=Properties.Resources.YouTube;
			this.btnYouTube.Location=new Point(15, 278);
			this.btnYouTube.Name="btnYouTube";
			this.btnYouTube.Size=new Size(40, 32);
			this.btnYouTube.TabIndex=18;
			this.btnYouTube.UseVisualStyleBackColor=false;
			this.btnGuide.Anchor=(AnchorStyles.Bottom|AnchorStyles.Left);
			this.btnGuide.BackColor=Color.WhiteSmoke;
			this.btnGuide.FlatAppearance.BorderColor=Color.WhiteSmoke;
			this.btnGuide.FlatAppearance.BorderSize=0;
			this.btnGuide.FlatAppearance.MouseDownBackColor=Color.WhiteSmoke;
			this.btnGuide.FlatAppearance.MouseOverBackColor=Color.WhiteSmoke;
			this.btnGuide.FlatStyle=FlatStyle.Flat;
			this.btnGuide.ForeColor=SystemColors.ButtonHighlight;
			this.btnGuide.Image=global::LannoVo.Properties.Resources.BS_info_color_24;
			this.btnGuide.Location=new Point(61, 278);
			this.btnGuide.Name="btnGuide";
			this.btnGuide.Size=new Size(32, 32);
			this.btnGuide.TabIndex=27;
			this.btnGuide.UseVisualStyleBackColor=false;
			base.AutoScaleDimensions=new SizeF(7f, 15f);
			base.AutoScaleMode=AutoScaleMode.Font;
			base.AutoScroll=false;
			this.BackColor=Color.WhiteSmoke;
			base.ClientSize=new Size(284, 316);
			base.Controls.Add(this.btnGuide);
			base.Controls.Add(this.btnYouTube);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.btnOk);
			base.FormBorderStyle=FormBorderStyle.FixedDialog;
			base.KeyPreview=true;
			base.Name="FrmCopyViews";
			base.StartPosition=FormStartPosition.Manual;
			this.Text="Копия видов";
			base.FormClosed+=new FormClosedEventHandler(this.FrmCopyViews_FormClosed);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		public RadioButton rbt1;
		public RadioButton rbt2;
		public RadioButton rbt3;
		public Button btnOk;
		public TextBox tbx2;
		public TextBox tbx1;
		private Label label2;
		private Label label3;
		public ComboBox cmb1;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private GroupBox groupBox1;
		private Button btnYouTube;
		private Button btnGuide;

		/// <summary>
		/// Passed to the video and instruction helpers by the handlers the constructor wires.
		/// </summary>
		private string namePlug="Копия видов";

		private IContainer components = null;
	}
}
