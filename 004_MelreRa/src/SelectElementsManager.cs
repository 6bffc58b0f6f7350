/*
 * Shows a non-modal form listing bad sleeves and routes its three buttons to Revit API work. The
 * constructor places the new form relative to result windows that are already open, closes an
 * earlier form for the same document title, shows the form and wires the Select, Isolate and
 * Return clicks. Each click stores an element list in the shared handler, sets a request id, then
 * raises the external event, after which Revit calls the handler's Execute in API context. Input
 * and request must therefore be set before Raise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;
using System.Drawing;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView;
using Autodesk.Revit.DB.Analysis;
using TreeView = System.Windows.Forms.TreeView;
using System.Runtime.InteropServices;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using TreeViewEventArgs=System.Windows.Forms.TreeViewEventArgs;
using Point = System.Drawing.Point;


namespace MelreRa {
    class SelectElementsManager {
        public const string FORM_TITLE = "Найденные элементы гильз/проходок";

        #region Fields

        FrmSelectElements f1;
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerStandSleeves handler { get; set; }
        public DialogResult DR { get; set; }
        public List<Element> ExistedModelLines { get; set; }

        Autodesk.Revit.UI.UIApplication uiapp;
        Autodesk.Revit.UI.UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;
        string curDocTitle;

        /// <summary>
        /// A zero height means no open result window has been measured yet. This sentinel is tested
        /// when choosing a window and again when placing the form.
        /// </summary>
        Rectangle rectLast = new Rectangle(0, 0, 0, 0);
        IntPtr hwnd;

        #endregion Fields

        //--  Конструктор окна  ---

        public SelectElementsManager( Autodesk.Revit.UI.UIApplication UIapp, RequestHandlerStandSleeves handler, ExternalEvent exEvent, List<BadSleeveInfo> ListBadSleeves ) {
            this.handler = handler;
            this.exEvent = exEvent;
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            if( uidoc != null ) {
                doc = uidoc.Document;
                curDocTitle = doc.Title;
            }

            // Установим расположения последнего окна по его имени
            // Понадобится, когда одновременно открыто несколько окон
            IEnumerable<IntPtr> windows = Util.FindWindowsWithText( "Найденные элементы гильз/проходок: " );
            if( windows.Count() != 0 ) {
                foreach( IntPtr windowHwnd in windows ) {
                    Rectangle rectTmp = new Rectangle();
                    // If any window's rectangle can't be read, a message is shown and the
                    // constructor returns before the form is created, so f1 stays null and no
                    // buttons are wired.
                    if( !Util.GetWindowRect( new HandleRef( this, windowHwnd ), out rectTmp ) ) {
                        MessageBox.Show( TR.GT( "Не удалось получить расположение окна " ) + Util.GetWindowText( windowHwnd ) );
                        return;
                    }
                    if( rectLast.Height == 0 ) rectLast = rectTmp;
                    else {
                        // какое окно выше и левее
                        if( rectTmp.Left < rectLast.Left ) rectLast = rectTmp;
                        // The two tests run independently, so either one can replace the current
                        // choice. For example, with a current Left of 100 and Bottom of 500, a
                        // window with Left 150 and Bottom 400 fails the first test but wins the
                        // second.
                        if( rectTmp.Bottom < rectLast.Bottom ) rectLast = rectTmp;
                    }
                }
            }

            // Закроем возможно открытые ранее формы
            hwnd = Util.FindWindow( null, "Найденные элементы гильз/проходок: " + curDocTitle );
            // A form already open for this document is focused and then closed by its title, so
            // only the new one stays for that document.
            if( hwnd != IntPtr.Zero ) {
                Util.SetFocusToWindow( hwnd );
                Util.CloseWindowByName( "Найденные элементы гильз/проходок: " + curDocTitle );
            }


            f1 = new FrmSelectElements( ListBadSleeves ); // Создание объекта формы
            f1.Text = "Найденные элементы гильз/проходок: " + curDocTitle;
            // The form opens 20 pixels left of and 20 below the chosen window's top-left corner,
            // e.g. (300, 200) becomes (280, 220).
            if( rectLast.Height != 0 ) f1.Location = new Point( rectLast.Location.X - 20, rectLast.Location.Y + 20 );
            f1.Show();

            // Добавляем к форме новые события
            f1.btnSelect.Click += new System.EventHandler( SelectElements );
            f1.btnIsolate.Click += new System.EventHandler( IsolateElements );
            f1.btnReturn.Click += new System.EventHandler( ReturnElements );
        }

        //--  Выбор отмеченных элементов  ---

        private void SelectElements( object sender, EventArgs e ) {
            // Uses the document captured in the constructor, not the one active at click time.
            List<Element> elemsForSelect = GetCheckedLeafNodes( f1.tvw1, doc );
            handler.InputData( elemsForSelect ); // Входные параметры
            handler.Request.Make( RequestIdSleeves.SelectElements ); // Определение метода
            exEvent.Raise(); // Запуск в режиме API. Диспетчер обращается к handler.Execute
        }

        //--  Изоляция отмеченных элементов  ---

        private void IsolateElements( object sender, EventArgs e ) {
            List<Element> elemsForSelect = GetCheckedLeafNodes( f1.tvw1, doc );
            handler.InputData( elemsForSelect ); // Входные параметры
            handler.Request.Make( RequestIdSleeves.IsolateElements ); // Определение метода
            exEvent.Raise(); // Запуск в режиме API. Диспетчер обращается к handler.Execute
        }

        //-- Восстановление вида после изоляции, выключение изоляции отмеченных элементов  ---

        private void ReturnElements( object sender, EventArgs e ) {
            // Restoring the view needs no elements, so an empty list is passed to keep the
            // handler's input set.
            handler.InputData( new List<Element>() ); // Входные параметры
            handler.Request.Make( RequestIdSleeves.ReturnElements ); // Определение метода
            exEvent.Raise(); // Запуск в режиме API. Диспетчер обращается к handler.Execute
        }

        /// <summary>
        /// Get all checked leaf nodes.
        /// </summary>
        public List<Element> GetCheckedLeafNodes( TreeView treeView, Document doc ) {
            List<TreeNode> checkedLeafNodes = new List<TreeNode>();

            void GetCheckedRecursively( TreeNode node ) {
                // A checked node with children is not collected itself. Its children are visited
                // whatever its own check state.
                if( node.Nodes.Count == 0 && node.Checked )
                    checkedLeafNodes.Add( node );
                else {
                    foreach( TreeNode child in node.Nodes )
                        GetCheckedRecursively( child );
                }
            }

            foreach( TreeNode node in treeView.Nodes )
                GetCheckedRecursively( node );

            List<string> listSt = checkedLeafNodes.Select( x => x.Text ).ToList();
            // Only leaves whose text parses as an integer become element ids, so "123" maps to
            // ElementId(123). Non-numeric labels are dropped.
            var _listElements = listSt
                .Where( x => !string.IsNullOrEmpty( x ) && int.TryParse( x, out int numb ) )
                .Select( x => doc.GetElement( new ElementId( Convert.ToInt32( x ) ) ) ).ToList();

            return _listElements;
        }

    }
}
