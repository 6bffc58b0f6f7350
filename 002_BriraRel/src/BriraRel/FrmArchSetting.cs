/*
 * Declares the fields of a Windows Forms settings dialog derived from BimForm: a Revit Document, a
 * list of Revit parameter definitions, and the buttons, tab pages, combo boxes, check boxes, radio
 * buttons, text boxes, labels, group boxes and picture box that make it up. Every field starts out
 * null, components explicitly and the rest by default, until code assigns it. Public controls can
 * be read and changed from outside the form; private ones are reachable only inside the class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    public partial class FrmArchSetting : BimForm
    {
        /// <summary>
        /// Set to null explicitly, which is also the default for a reference field, so nothing is
        /// held here until an assignment.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Revit parameter definitions kept by the form; with no initializer this is null, not an
        /// empty list, until assigned, so any use before then meets null.
        /// </summary>
        private List<Definition> AllSharedParametrs;
        /// <summary>
        /// Revit document the form works with; private, so outside code cannot reach it through
        /// this field.
        /// </summary>
        private Document _doc;
        /// <summary>
        /// OK and Cancel are public, like LoadInsBall and LoadMarksFlats, while the guide and video
        /// buttons are private and usable only inside the class.
        /// </summary>
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOk;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Every combo box on the form is public except cbxLan, so outside code can read their
        /// selections directly; SelectedItem is null when nothing is chosen, so readers must allow
        /// for that.
        /// </summary>
        public System.Windows.Forms.ComboBox cbxNameTypeParForFinish;
        public System.Windows.Forms.ComboBox cbxValForWalls;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbxValForFloors;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbxValForCeiling;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbx11;
        public System.Windows.Forms.ComboBox cbx9;
        public System.Windows.Forms.ComboBox cbx7;
        public System.Windows.Forms.ComboBox cbx10;
        public System.Windows.Forms.ComboBox cbx8;
        public System.Windows.Forms.ComboBox cbx6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Public, like DimLineCbx2 and chbxPlintus; these three are the only public check boxes,
        /// so outside code can read Checked only from them.
        /// </summary>
        public System.Windows.Forms.CheckBox DimLineCbx1;
        public System.Windows.Forms.CheckBox DimLineCbx2;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox tb2cbx1;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.ComboBox tb3cbx1;
        public System.Windows.Forms.ComboBox tb3cbx3;
        public System.Windows.Forms.ComboBox tb3cbx2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.ComboBox tb4cbx1;
        public System.Windows.Forms.ComboBox tb4cbx8;
        public System.Windows.Forms.ComboBox tb4cbx7;
        public System.Windows.Forms.ComboBox tb4cbx6;
        public System.Windows.Forms.ComboBox tb4cbx5;
        public System.Windows.Forms.ComboBox tb4cbx4;
        public System.Windows.Forms.ComboBox tb4cbx3;
        public System.Windows.Forms.ComboBox tb4cbx2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.ComboBox cbxLintelWeight;
        public System.Windows.Forms.ComboBox cbxLintelLength;
        public System.Windows.Forms.ComboBox cbxLintelOboz;
        public System.Windows.Forms.ComboBox cbxLintelName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// The tab control is public while every tab page field is private, so outside code can
        /// inspect or change the selected tab but has no field for a single page.
        /// </summary>
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage6;
        public System.Windows.Forms.Button LoadInsBall;
        public System.Windows.Forms.ComboBox cbx12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox cbxLintelEdIzm;
        public System.Windows.Forms.ComboBox cbxLintelPos;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label23;
        private TabPage tabPage7;
        public System.Windows.Forms.ComboBox tb7cbx5;
        public System.Windows.Forms.ComboBox tb7cbx3;
        public System.Windows.Forms.ComboBox tb7cbx4;
        public System.Windows.Forms.ComboBox tb7cbx2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.ComboBox tb7cbx1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.ComboBox tb7cbx6;
        private System.Windows.Forms.Label label34;
        /// <summary>
        /// Works with the two room-number radio buttons below; of those, only
        /// rbtSystemParamNumberRoom is public, so outside code can read the choice only through
        /// that button's Checked state.
        /// </summary>
        public System.Windows.Forms.ComboBox cbxCustomParamNumberRoom;
        /// <summary>
        /// Private, unlike rbtSystemParamNumberRoom, so its Checked state is visible only inside
        /// the class.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtCustomParamNumberRoom;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Private, as are the Flats and Lintels variants, so their Checked states can be read only
        /// inside the form.
        /// </summary>
        private System.Windows.Forms.CheckBox chbxSetParametersDorriTia;
        public System.Windows.Forms.RadioButton rbtSystemParamNumberRoom;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.Button btnGuide1;
        private System.Windows.Forms.Button btnGuide2;
        private System.Windows.Forms.CheckBox chbxSetParametersDorriTiaFlats;
        public System.Windows.Forms.Button LoadMarksFlats;
        private System.Windows.Forms.CheckBox tb7chbxFloors;
        public System.Windows.Forms.ComboBox tb7cbx8;
        public System.Windows.Forms.ComboBox tb7cbx7;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox tb7chbxSeparateCeilingFinishing;
        private System.Windows.Forms.CheckBox tb7chbxSeparateWallsFinishing;
        /// <summary>
        /// Like the other tb7 combo boxes this is public, so its selection is open to code outside
        /// the form.
        /// </summary>
        public System.Windows.Forms.ComboBox tb7cbxDescriptionClearFinishingCeilings;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        public System.Windows.Forms.ComboBox tb7cbxDescriptionClearFinishingWalls;
        public System.Windows.Forms.ComboBox tb7CeilingNotClearDesc;
        public System.Windows.Forms.ComboBox tb7WallNotClearDesc;
        private System.Windows.Forms.Label label44;
        public System.Windows.Forms.ComboBox tb7CeilingNotClearArea;
        public System.Windows.Forms.ComboBox tb7WallNotClearArea;
        private System.Windows.Forms.Label label45;
        public System.Windows.Forms.ComboBox tb7CeilingClearDesc;
        public System.Windows.Forms.ComboBox tb7WallClearDesc;
        private System.Windows.Forms.Label label43;
        public System.Windows.Forms.ComboBox tb7CeilingClearArea;
        public System.Windows.Forms.ComboBox tb7WallClearArea;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        public System.Windows.Forms.ComboBox cbxValueForFinishingColumns;
        private System.Windows.Forms.Label label46;
        public System.Windows.Forms.ComboBox cbxValueForCeilingSpace;
        private System.Windows.Forms.Label label47;
        public System.Windows.Forms.ComboBox tb7UnCeilingDesc;
        public System.Windows.Forms.ComboBox tb7UnCeilingArea;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.CheckBox tb7chbxUnCeilingFinishing;
        public System.Windows.Forms.ComboBox tb7ColumnDesc;
        public System.Windows.Forms.ComboBox tb7ColumnsArea;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox tb7chbxColumnFinishing;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// One of the form's two text boxes, both public, so their Text can be read and set from
        /// outside; unlike a combo box selection, it holds whatever text was entered.
        /// </summary>
        public System.Windows.Forms.TextBox tbxWightArea;
        private System.Windows.Forms.Label label52;
        public System.Windows.Forms.TextBox tbxWightDesc;
        private System.Windows.Forms.CheckBox tb7chbxSeparateFloorFinishing;
        private System.Windows.Forms.Label label54;
        public System.Windows.Forms.ComboBox tb7FloorNotClearDesc;
        public System.Windows.Forms.ComboBox tb7FloorNotClearArea;
        public System.Windows.Forms.ComboBox tb7FloorClearDesc;
        public System.Windows.Forms.ComboBox tb7FloorClearArea;
        /// <summary>
        /// The six Vis check boxes are private, so their states are reachable only inside the
        /// class, even though the combo boxes beside them are public.
        /// </summary>
        private CheckBox VisNotClearFloor;
        private CheckBox VisClearFloor;
        private CheckBox VisNotClearCeiling;
        private CheckBox VisClearCeiling;
        private CheckBox VisNotClearWall;
        private CheckBox VisClearWall;
        private System.Windows.Forms.Label label55;
        /// <summary>
        /// Public, so outside code can read its Checked state; CheckBox.Checked is false until set.
        /// </summary>
        public System.Windows.Forms.CheckBox chbxPlintus;
        private CheckBox chbxSetParametersDorriTiaLintels;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// The only private combo box on the form, so its selection is not reachable from outside
        /// the class.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxLan;
        public System.Windows.Forms.ComboBox cbxLintelShortName;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// Private, like btnGuide, btnGuide1, btnGuide2 and the three video buttons, so none of
        /// them is reachable from outside the class.
        /// </summary>
        private System.Windows.Forms.Button btnGuide3;
        private System.Windows.Forms.Button btnYouTubeFinishing;
        private System.Windows.Forms.Button btnYouTubePlintus;
        private System.Windows.Forms.Button btnYouTubeFinishingSchedule;
        /// <summary>
        /// Public, like the other lintel combo boxes, so outside code can read the selected count
        /// directly.
        /// </summary>
        public System.Windows.Forms.ComboBox cbxLintelCount;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.CheckBox tb7chbxWalls;
        private System.Windows.Forms.CheckBox tb7chbxCeilings;
        /// <summary>
        /// Public, like the other lintel combo boxes, so its selection is open to code outside the
        /// form.
        /// </summary>
        public System.Windows.Forms.ComboBox cbxLintelGroup;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// Private, like most of the form's check boxes, so its Checked state can be read only
        /// inside the class.
        /// </summary>
        private CheckBox chbxOpeningWithLines;
    }
}
