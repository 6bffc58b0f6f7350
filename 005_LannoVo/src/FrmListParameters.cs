/*
 * A Windows Forms dialog that lists how a monitored element's parameters have changed. The
 * constructor finds the element's extensible-storage entity whose schema is named
 * "BS_StorageMonitoring". It reads the stored parameter names, the stored values and an element id
 * from that entity. It then compares each stored value with the current value of the same-named
 * parameter on that element in the linked document, and on the element's type. Each difference
 * becomes a grid row. Resizing keeps the grid sized to the form, and closing saves the window
 * position to the config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using LannoVo;
using GARDELIX;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace LannoVo
{
	public partial class FrmListParameters : BimForm
	{
		public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.DataGridView dgv2;
		private DataGridViewTextBoxColumn dgvNameParameter;
		private DataGridViewTextBoxColumn dgwOldValue;
		private DataGridViewTextBoxColumn dgwNewValue;
		private IContainer components = null;
		/// <summary>
		/// el carries the storage entity; elLink is cast to RevitLinkInstance, and the ids are
		/// resolved in its link document.
		/// </summary>
		public FrmListParameters(Element el, Element elLink)
		{
			_designerSize = new Size(504, 521);
			InitializeComponent();
			KeyDown += new KeyEventHandler((sender, e) => HelpForms.Form1_KeyDown(e, this));
			Location = HelpForms.Position();
			// FormResize is also called once directly, so the grid fits the starting size before
			// any resize event fires.
			Resize += new EventHandler((sender, e) => FormResize());
			FormResize();
			TR.TranslateForm(this);
			Config cofnig = new Config("");
			// Rows are only ever appended, so index equals the row count and Rows[index] is always
			// the row just added.
			int index = 0;
            IList<Guid> guids = el.GetEntitySchemaGuids();
            Schema scheme = null;

			if (guids.Count != 0)
			{
				for (int schemaIndex = 0; schemaIndex < guids.Count; schemaIndex++)
				{
					scheme = Schema.Lookup(guids[schemaIndex]);

					if (scheme.SchemaName == "BS_StorageMonitoring")
					{
						Entity entity = el.GetEntity(scheme);

						Field field = scheme.GetField("OldParametersNames");
						// Names and values are each stored as one semicolon-separated string and
						// are paired by position.
						string value = entity.Get<string>(field);

						Field field2 = scheme.GetField("OldParametersValues");
						string value2 = entity.Get<string>(field2);

						Field field3 = scheme.GetField("OldElId");
						// OldElId is an integer element id, read as text and looked up in the
						// linked document.
						string value3 = entity.Get<string>(field3);

						var linkDoc = ((RevitLinkInstance)elLink).GetLinkDocument();

						Element el2 = linkDoc.GetElement(new ElementId(Convert.ToInt32(value3)));

						if (el2 != null)
						{
							List<string> parNames = value.Split(';').ToList();
							List<string> parValues = value2.Split(';').ToList();

							// Rows are built only when the two lists have the same length. For
							// example, "A;B" with "1;2" pairs A with 1 and B with 2, while "A;B"
							// with "1" produces no rows.
							if (parNames.Count == parValues.Count)
							{
								for (int i = 0; i < parNames.Count; i++)
								{
                                    string parameterName = parNames[i];
                                    string parameterValue = parValues[i];

									foreach (Parameter param in el2.Parameters)
									{
										// Read-only instance parameters, names in ListNotValidPar
										// and the group-type test all exclude a parameter from
										// comparison.
										if (!param.IsReadOnly && ListNotValidParameters.ListNotValidPar.Contains(param.Definition.Name) == false
										   && param.Definition.GetGroupTypeId() != Autodesk.Revit.DB.SpecTypeId.Reference.Image)
										{
											if (param.Definition.Name == parameterName)
											{
												string NewStringValue = "";

												// Non-string parameters are compared by their
												// formatted display text, so a stored value matches
												// only if it was saved in the same format.
												if (param.StorageType == StorageType.String)
												{
													NewStringValue = param.AsString();
												}
												else
												{
													NewStringValue = param.AsValueString();
												}
												if (NewStringValue != null)
												{
													// A row holds the name, the stored (old) value and
													// the current (new) value.
													if (parameterValue != NewStringValue)
													{
														dgv2.Rows.Add();
														dgv2.Rows[index].Cells[0].Value = param.Definition.Name;
														dgv2.Rows[index].Cells[1].Value = parameterValue;
														dgv2.Rows[index].Cells[2].Value = NewStringValue;
														index++;
													}
												}
											}
										}
									}

									// The element's type parameters are checked as well, so a name
									// found on both instance and type can add two rows.
									Element elType = linkDoc.GetElement(el2.GetTypeId());
									if (elType != null)
									foreach (Parameter param in elType.Parameters)
									{
										if (!param.IsReadOnly && param.Definition.GetGroupTypeId() != Autodesk.Revit.DB.SpecTypeId.Reference.Image)
										{
											if (param.Definition.Name == parameterName)
											{
												string NewStringValue = "";

												if (param.StorageType == StorageType.String)
												{
													NewStringValue = param.AsString();
												}
												else
												{
													NewStringValue = param.AsValueString();
												}
												if (NewStringValue != null)
												{
													if (parameterValue != NewStringValue)
													{
														dgv2.Rows.Add();
														dgv2.Rows[index].Cells[0].Value = param.Definition.Name;
														dgv2.Rows[index].Cells[1].Value = parameterValue;
														dgv2.Rows[index].Cells[2].Value = NewStringValue;
														index++;
													}
												}
											}
										}
									}
								}
							}
						}

					}
				}
			}

		}

		/// <summary>
		/// The position is written under the keys "X" and "Y".
		/// </summary>
		private void ShtampSizeFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Config cofnig = new Config("");
			cofnig.Write("X", Location.X.ToString());
			cofnig.Write("Y", Location.Y.ToString());
		}

		private void FormResize()
		{
			// For example, the minimum size of 520x560 gives a grid of 480x450.
			dgv2.Size = new Size(-40 + Size.Width, -110 + Size.Height);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			btnOk = new System.Windows.Forms.Button();
			dgv2 = new System.Windows.Forms.DataGridView();
			dgvNameParameter = new DataGridViewTextBoxColumn();
			dgwOldValue = new DataGridViewTextBoxColumn();
			dgwNewValue = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)dgv2).BeginInit();
			SuspendLayout();

			btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
			btnOk.Location = new Point(404, 478);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(90, 30);
			btnOk.TabIndex = 11;
			btnOk.Text = "Готово";
			btnOk.UseVisualStyleBackColor = true;

			dgv2.AllowUserToAddRows = false;
			dgv2.AllowUserToDeleteRows = false;
			dgv2.AllowUserToResizeColumns = false;
			dgv2.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
			dgv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			dgv2.BackgroundColor = SystemColors.Control;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			dgv2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgv2.Columns.AddRange(new DataGridViewColumn[] { dgvNameParameter, dgwOldValue, dgwNewValue });
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			dgv2.DefaultCellStyle = dataGridViewCellStyle3;
			dgv2.EditMode = DataGridViewEditMode.EditProgrammatically;
			dgv2.Location = new Point(14, 12);
			dgv2.Name = "dgv2";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font("Segoe UI", 9F);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			dgv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			dgv2.RowHeadersVisible = false;
			dgv2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgv2.Size = new Size(480, 460);
			dgv2.TabIndex = 12;

			dgvNameParameter.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dgvNameParameter.HeaderText = "Имя параметра";
			dgvNameParameter.Name = "dgvNameParameter";

			dgwOldValue.HeaderText = "Старое значение";
			dgwOldValue.Name = "dgwOldValue";
			dgwOldValue.Width = 150;

			dgwNewValue.HeaderText = "Новое значение";
			dgwNewValue.Name = "dgwNewValue";
			dgwNewValue.Width = 150;

			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoScroll = false;
			ClientSize = new Size(504, 521);
			Controls.Add(dgv2);
			Controls.Add(btnOk);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			KeyPreview = true;
			MinimumSize = new Size(520, 560);
			Name = "FrmListParameters";
			StartPosition = FormStartPosition.Manual;
			Text = "Измененные параметры замониторенного элемента";
			FormClosing += new FormClosingEventHandler(ShtampSizeFrm_FormClosing);
			((System.ComponentModel.ISupportInitialize)dgv2).EndInit();
			ResumeLayout(false);
		}
	}
}
