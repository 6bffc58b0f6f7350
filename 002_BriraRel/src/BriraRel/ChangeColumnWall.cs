/*
 * Replaces selected structural columns with walls, and selected walls with structural columns, in
 * a Revit document. Execute checks a licence value and records a usage entry. It then lets the
 * user pick elements through ColumnWallSelectionFilter, splits them into column and wall lists,
 * and gives FrmChangeColumnWall the sorted names of the available wall and column types. The
 * form's OK button runs Ok_Click, which reads the chosen target type for each element from the
 * form's grid, builds each replacement inside one transaction and deletes the original. The
 * document, the form and both element lists are instance fields, so Execute must fill them before
 * Ok_Click runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using System.Windows.Forms;
using Autodesk.Revit.UI.Selection;
using System.IO;

namespace BriraRel
{
	/// <summary>
	/// Manual mode lets Ok_Click open its own transaction; Execute itself changes nothing in the
	/// model.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	public class ChangeColumnWall : IExternalCommand
	{
		private UIDocument uidoc;
		private Document doc;
		/// <summary>
		/// Kept as a field so Ok_Click can read the grid dgv1 after the OK button is clicked.
		/// </summary>
		private FrmChangeColumnWall f1;
		/// <summary>
		/// Filled in Execute from the picked elements and iterated in Ok_Click; the same list
		/// instance is also handed to the form.
		/// </summary>
		private List<Element> ListColumns;
		private List<Element> ListWalls;

		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			UIApplication app = commandData.Application;
			uidoc = app.ActiveUIDocument;
			Autodesk.Revit.ApplicationServices.Application doc1 = app.Application;
			doc = uidoc.Document;
			string prefix = "BriraRel";

			int lic = Torrefen.LicWorker.IsLicValid(prefix);

			// Only the results -1, 1, 2 and 3 let the command continue; any other value shows the
			// activation dialog and cancels the command.
			if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
			{
				Torrefen.FActivateN fa = new(prefix);
				fa.ShowDialog();
				fa.Dispose();
				return Result.Cancelled;
			}

			// Stat.
			ElriBex.StatPlugin pd = new ElriBex.StatPlugin();
			pd.dat = DateTime.Now.Date;
			// One record with today's date and a count of 1 is saved on every run that passes the
			// licence check, before anything is picked.
			pd.cnt = 1;
			pd.pluginname = "2.Архитектура: Замена колонны-стены";

			ElriBex.DBStat.SaveStatPlugin(pd);

			ISelectionFilter selFilter = new ColumnWallSelectionFilter(doc);

			IList<Reference> selRef = null;

			// PickObjects throws when the user cancels the pick; the empty catch leaves selRef
			// null, and the check below reports that as nothing selected.
			try
			{
				selRef = uidoc.Selection.PickObjects(ObjectType.Element, selFilter, TR.GT("Выберите колонны или стены"));

			}
			catch
			{

			}

			ListColumns = new List<Element>();
			ListWalls = new List<Element>();

			if (selRef == null || selRef.Count == 0)
			{
				MessageBox.Show(TR.GT("Ни один элемент не был выбран!"));
				return Result.Succeeded;
			}
			else
			{
				//Разделим выбранные элементы на колонны и стены									

				foreach (Reference r in selRef)
				{
					Element e = doc.GetElement(r);
					if (e != null)
					{
						// The selection filter admits only these two categories, so each picked
						// element with a non-null lookup lands in one of the two lists.
						if (e.Category.Id.Value == (int)BuiltInCategory.OST_StructuralColumns)
							ListColumns.Add(e);

						if (e.Category.Id.Value == (int)BuiltInCategory.OST_Walls)
							ListWalls.Add(e);
					}				
				}

				if (ListWalls.Count == 0 && ListColumns.Count == 0)
				{
					MessageBox.Show(TR.GT("Не были выбраны колонны или стены!"));
					return Result.Succeeded;
				}
				else
				{
					IList<Element> WallTypesList = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Walls).WhereElementIsElementType().ToElements();
					// Wall types are shown by Name alone, which is also the only key Ok_Click uses
					// to find the chosen wall type.
					List<string> WallTypesStrList = (from x in WallTypesList select x.Name).ToList();
					WallTypesStrList.Sort();

					IList<Element> ColumnTypesList = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_StructuralColumns).WhereElementIsElementType().ToElements();
					// Column types are listed as "FamilyName;TypeName", and only FamilySymbol
					// elements are kept. Ok_Click builds the same string both to find a column's
					// row and to match the chosen target type.
					List<string> ColumnTypesStrList = (from x in ColumnTypesList where x is FamilySymbol select ((FamilySymbol)x).FamilyName+";"+x.Name).ToList();					
					ColumnTypesStrList.Sort();

					// A direction is refused only when it has elements selected and no target
					// types exist. For example, with only columns selected and no column types in
					// the project, the command still continues.
					if (ListWalls.Count != 0 && ColumnTypesStrList.Count == 0)
					{
						MessageBox.Show(TR.GT("Выбранные стены нечем заменить т.к. нет ни одного типа колонн!"));
						return Result.Succeeded;
					}

					if (ListColumns.Count != 0 && WallTypesStrList.Count == 0)
					{
						MessageBox.Show(TR.GT("Выбранные колонны нечем заменить т.к. нет ни одного типа стен!"));
						return Result.Succeeded;
					}
					

					// The OK handler is attached before ShowDialog, so the conversion runs while
					// the modal dialog is open. Execute returns Succeeded whatever the user does
					// in the form.
					f1 = new FrmChangeColumnWall(ListColumns, ListWalls, ColumnTypesStrList, WallTypesStrList);
					f1.btnOk.Click += Ok_Click;
					f1.ShowDialog();
					
					return Result.Succeeded;
				}
			}					

		}//Execute

		/// <summary>
		/// Runs every replacement in one transaction, columns first and then walls. Each message
		/// followed by return leaves the transaction uncommitted. Disposing it at the end of the
		/// using block then rolls back everything done in this click, including replacements
		/// already finished.
		/// </summary>
		void Ok_Click(object sender, EventArgs e)
		{
			using (Transaction t = new Transaction(doc))
			{
				t.Start("BriraRel" + TR.GT(" Замена колонны-стены"));

				if (ListColumns.Count != 0)
				{
					foreach (Element c in ListColumns)
					{
						// Elements that are not family instances are skipped without a message.
						if (c is FamilyInstance)
						{
							FamilyInstance fi = c as FamilyInstance;
							if (fi != null)
							{
								FamilySymbol fs = fi.Symbol;
								//Определим уровень на котором находится выбранная семейства колонны								
								if (fi.LevelId == null || doc.GetElement(fi.LevelId) == null)
								{
									MessageBox.Show(TR.GT("Не был найден уровень расположения семейства колонны!"));
									return;
								}

								// The base level comes from LevelId. The top level comes from
								// FAMILY_TOP_LEVEL_PARAM and stays null when that is unset; a null
								// top level means the wall keeps an unconnected height.
								Level BaseLevel = doc.GetElement(fi.LevelId) as Level;
								Level UpperLevel = null;
								ElementId LevelId = fi.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).AsElementId();
								if (LevelId != null && LevelId != ElementId.InvalidElementId)									
									UpperLevel = doc.GetElement(LevelId) as Level;									

								if (fs != null) //Запуск замены на новый тип стен примерного диаметра как и колонна
								{									

									// Same "FamilyName;TypeName" key that Execute listed, used to
									// find this column's row in the grid.
									string selectSimilarColumnTypeStr = fs.FamilyName+";"+fs.Name;

									string selectWallType = "";

									//Узнаём выбранный тип стены при замене колонны									
									double rowCount = f1.dgv1.Rows.Count;

									// Every row is scanned and the last row whose column 0 matches
									// wins. If that row's column 2 is empty, selectWallType
									// becomes null and the column is left unchanged.
									for (int i = 0; i < rowCount; i++)
									{
										string s1 = f1.dgv1.Rows[i].Cells[0].Value as string;
										string s2 = f1.dgv1.Rows[i].Cells[2].Value as string;										

										if (s1 != null || s2 != null)
										{
											if (s1 == selectSimilarColumnTypeStr)
											{												
												selectWallType = s2;
											}
										}
									}									

									if (!string.IsNullOrEmpty(selectWallType))
									{
										List<Element> lsWallTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Walls).WhereElementIsElementType().ToElements().ToList();
										// When several wall types share the chosen name, the first
										// one collected is used.
										WallType WallTypeToReplace = lsWallTypes.Where(x => x is WallType && x.Name == selectWallType).Select(x => (WallType)x).FirstOrDefault();

										if (WallTypeToReplace != null)
										{											
											//-------------- Найдём координаты точек сечений с Z координатой = 0
											List<XYZ> ColumnPoints = new List<XYZ>();
											// Collects the z of every tessellated point,
											// duplicates included; the range of these values gives
											// the column's bottom and height.
											List<double> zCoordinates = new List<double>();
											// Used as a set of rounded plan keys, kept in step
											// with ColumnPoints so that both lists grow together.
											List<string> ColumnPontsDict = new List<string>();

											Options opt = new Options();
											opt.DetailLevel = ViewDetailLevel.Fine;
											// Fine detail is requested. The column's solids may
											// come nested in a GeometryInstance or directly, so
											// both branches below feed the same lists.
											GeometryElement gElem = fi.get_Geometry(opt);

											//Откроем солиды одной рукой, solid рукой
											foreach (GeometryObject gObj in gElem)
											{
												if (gObj is GeometryInstance)
												{
													GeometryInstance gInst = gObj as GeometryInstance;
													// GetInstanceGeometry returns the geometry already
													// transformed to model coordinates, so the points
													// can be compared with level elevations.
													GeometryElement transformedGElem = gInst.GetInstanceGeometry();
													foreach (GeometryObject gObjTransformed in transformedGElem)
													{
														if (gObjTransformed is Solid)
														{
															Solid solid = gObjTransformed as Solid;
															if (solid.Volume > 0)
															{
																EdgeArray eA = solid.Edges;
																foreach (Edge edge in eA)
																{
																	// Only visible edges contribute points.
																	if (edge.Visibility == Visibility.Visible)
																	{
																		IList<XYZ> pts = edge.Tessellate();
																		foreach (XYZ x in pts)
																		{																		
																			XYZ ColPt = new XYZ(x.X, x.Y, 0);

																			// Points are deduplicated in plan by rounding feet
																			// to whole millimetres (1 ft = 304.8 mm), so the top
																			// and bottom corners of a prismatic column collapse
																			// to the same key. Every distinct plan point is
																			// kept; any section with other than four corners
																			// is rejected below.
																			string ColPtStr = Math.Round(x.X*304.8) + "_" + Math.Round(x.Y*304.8);
																			zCoordinates.Add(x.Z);																			

																			if (!ColumnPontsDict.Contains(ColPtStr))
																			{
																				ColumnPontsDict.Add(ColPtStr);
																				ColumnPoints.Add(ColPt);
																			}																																		
																		}
																	}
																}//EdgeArray
															}//if Solid
														}//Solid														
													}//GeometryObjectInstance																								
												}//GeometryInstance																								
												
												// Solids placed directly in the element geometry go
												// through the same rounding and key check, so points
												// found in both branches are not added twice.
												if (gObj is Solid)
												{
													Solid solid = gObj as Solid;
													if (solid.Volume > 0)
													{
														EdgeArray eA = solid.Edges;
														foreach (Edge edge in eA)
														{
															if (edge.Visibility == Visibility.Visible)
															{
																IList<XYZ> pts = edge.Tessellate();
																
																foreach (XYZ x in pts)
																{
																	XYZ ColPt = new XYZ(x.X, x.Y, 0);

																	string ColPtStr = Math.Round(x.X * 304.8) + "_" + Math.Round(x.Y * 304.8);
																	zCoordinates.Add(x.Z);

																	if (!ColumnPontsDict.Contains(ColPtStr))
																	{
																		ColumnPontsDict.Add(ColPtStr);
																		ColumnPoints.Add(ColPt);
																	}
																}
															}
														}//EdgeArray
													}//if Solid
												}//Solid																								
											}//GeometryObject gObj

											// Min and Max throw on an empty list, which happens
											// when no visible edge of a solid with volume was
											// found.
											double minZ_Column = zCoordinates.Min();
											double maxZ_Column = zCoordinates.Max();
											// For example, points spanning z = 0 to z = 9.84 ft
											// give a height of 9.84 ft, about 3000 mm.
											double height = maxZ_Column - minZ_Column;

											//--------------- Создадим профиль стены по существующему профилю колонны									
											if (ColumnPoints.Count != 4)
											{
												MessageBox.Show(TR.GT("У колонны ") + c.Id.ToString() + TR.GT(" не 4 точки в профиле!"));
												return;
											}
											//Для создания расположения новой стены в XY плоскости нам нужно 2 точки, соединим первую точку с другими и найдём наимольшее расстояние до третьей точки, соединим ещё раз этененизменившейся точкой со всеми точками и найдём ближайшую к ней. И 3я и 4я точки будут ближайшими к 1 и 2ой. Соединим их. Эти линии будут осью стены. 
											XYZ ColumnPoint1 = ColumnPoints[0];
											XYZ ColumnPoint2 = null;
											double minLength = 10000000;

											for (int i = 1; i < (ColumnPoints.Count); i++)
											{												
												Line testLine = Line.CreateBound(ColumnPoint1, ColumnPoints[i]);
												if (testLine.Length < minLength)
												{
													ColumnPoint2 = ColumnPoints[i];
													minLength = testLine.Length;
												}
											}
											// Removing the two points already used leaves the
											// opposite pair at indices 0 and 1; their order does
											// not affect the midpoint.
											ColumnPoints.Remove(ColumnPoint1);
											ColumnPoints.Remove(ColumnPoint2);

											XYZ ColumnPoint3 = ColumnPoints[0];
											XYZ ColumnPoint4 = ColumnPoints[1];																					

											XYZ midPointFirst = (ColumnPoint1 + ColumnPoint2)/2;
											XYZ midPointSecond = (ColumnPoint3 + ColumnPoint4)/2;
											
											//Построим линию
											Line l = Line.CreateBound(new XYZ(midPointFirst.X, midPointFirst.Y, BaseLevel.ProjectElevation), new XYZ(midPointSecond.X, midPointSecond.Y, BaseLevel.ProjectElevation));
																						
											// Created with an unconnected height equal to the
											// column height, a zero base offset, no flip, and the
											// structural flag set; the base offset is set on the
											// next lines.
											Wall newwall = Wall.Create(doc, l, WallTypeToReplace.Id, BaseLevel.Id, height, 0, false, true);

											//Установим offset от уровня равный уровню низа колонны = minZ_Column - BaseLevel.ProjectElevation [feet]																			
											double baseLevelOffset = minZ_Column - BaseLevel.ProjectElevation;
											newwall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).Set(baseLevelOffset);										
										
											//удалим колонну
											doc.Delete(c.Id);

											//Если у колонны задан верхний уровень
											if (UpperLevel != null)
											{																								
												// The top offset is measured from the upper
												// level's elevation.
												double UpperLevelOffset = baseLevelOffset + height + BaseLevel.ProjectElevation - UpperLevel.ProjectElevation;
												//Изменим уровень размещения получившейся стены
												newwall.get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(UpperLevel.Id);
												//Установим верх стены на выбранный уровень сверху колонны
												newwall.get_Parameter(BuiltInParameter.WALL_TOP_OFFSET).Set(UpperLevelOffset);												
											}											
										}
									}																		
								}								
							}													
						}//if (c is FamilyInstance)					
					}	
				}//(ListColumns.Count != 0)

				if (ListWalls.Count != 0)
				{
					foreach (Element wallElement in ListWalls)
					{
						if (wallElement is Wall)
						{
							Wall thisWall = wallElement as Wall;
							if (thisWall != null)
							{
								WallType wt = thisWall.WallType;
								//Определим уровень на котором находится выбранная стена
								if (thisWall.LevelId == null || doc.GetElement(thisWall.LevelId) == null)
								{
									MessageBox.Show(TR.GT("Не был найден уровень расположения стены!"));
									return;
								}

								Level BaseLevel = doc.GetElement(thisWall.LevelId) as Level;
								Level UpperLevel = null;
								// WALL_HEIGHT_TYPE holds the top constraint level. For an
								// unconnected wall it is invalid, and UpperLevel stays null.
								ElementId LevelId = thisWall.get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).AsElementId();
								if (LevelId != null && LevelId != ElementId.InvalidElementId)
									UpperLevel = doc.GetElement(LevelId) as Level;									

								if (wt != null) //Запуск замены на новый тип колонны примерной высоты как и стена
								{
									// The key must match the grid text exactly: the type name, the
									// length rounded to whole millimetres, and the same two
									// translated labels. For example, 9.8425 ft × 304.8 = 3000.
									string wallLength = Convert.ToString(Math.Round(thisWall.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble()*304.8));
									string selectSimilarWallTypeStr = wt.Name + TR.GT(";Длина= ") + wallLength + TR.GT("мм");

									string selectColumnType = "";

									//Узнаём выбранный тип колонны при замене стены									
									double rowCount = f1.dgv1.Rows.Count;

									// As in the column branch, the last row whose column 0 matches
									// decides, and an empty target skips the wall.
									for (int i = 0; i < rowCount; i++)
									{
										string s1 = f1.dgv1.Rows[i].Cells[0].Value as string;
										string s2 = f1.dgv1.Rows[i].Cells[2].Value as string;

										if (s1 != null || s2 != null)
										{
											if (s1 == selectSimilarWallTypeStr)
											{												
												selectColumnType = s2;
											}
										}
									}									

									if (!string.IsNullOrEmpty(selectColumnType))
									{
										List<Element> lsColType = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_StructuralColumns).WhereElementIsElementType().ToElements().ToList();

										// The chosen string is compared with "FamilyName;TypeName"
										// of every column symbol, and the first match is used.
										FamilySymbol ColTypeToReplace = lsColType.Where(x => x is FamilySymbol && (((FamilySymbol)x).FamilyName +";" + x.Name == selectColumnType)).Select(x => (FamilySymbol)x).FirstOrDefault();

										if (ColTypeToReplace != null)
										{
											//-------------- Определим высоту стены в текущий момент
											List<double> zCoordinates = new List<double>();
											
											Options opt = new Options();
											opt.DetailLevel = ViewDetailLevel.Fine;
											
											GeometryElement gElem = thisWall.get_Geometry(opt);

											//Откроем солиды одной рукой, solid рукой		
											foreach (GeometryObject gObj in gElem)
											{
													
												// Only solids that sit directly in the wall's
												// geometry are read, and every edge counts, visible
												// or not; the minimum and maximum z become the new
												// column's bottom and top.
												if (gObj is Solid)
												{
													Solid solid = gObj as Solid;
													if (solid.Volume > 0)
													{
														EdgeArray eA = solid.Edges;
														foreach (Edge edge in eA)
														{
															IList<XYZ> pts = edge.Tessellate();

															foreach (XYZ x in pts)
															{
																zCoordinates.Add(x.Z);
															}
														}//EdgeArray
													}//if Solid
												}//Solid																								
											}//GeometryObject gObj

											double minZ_Column = zCoordinates.Min();
											double maxZ_Column = zCoordinates.Max();

											XYZ ColumnLocation = null;
											//Чтобы определить направление фасада колонны нам нужно знать 
											//направления расположения стены, для этого найдём направление и середину
											//линии стены, переконвертируем середину линии стены в координаты колонны.
											Location WallLocation = thisWall.Location;
											Line l = null;

											if (WallLocation is LocationCurve)
											{
												LocationCurve lc = WallLocation as LocationCurve;
												
												// Only straight walls are converted; a curved
												// location line stops the whole click.
												if (lc.Curve is Line)
												{
													l = lc.Curve as Line;

													// The column goes at the midpoint of the location
													// line; for example, ends (0,0) and (4,0) put it at
													// (2,0).
													ColumnLocation = (l.GetEndPoint(0) + l.GetEndPoint(1))/2;													
												}
												else
												{
													MessageBox.Show(TR.GT("Линия расположения стены не является прямой!"));
													return;
												}												
											}
											else
											{
												MessageBox.Show(TR.GT("Не получилось определить линию расположения стены!"));
												return;
											}

											if (ColumnLocation == null)
											{
												MessageBox.Show(TR.GT("Не получилось определить точку расположения колонны!"));
												return;
											}											

											Autodesk.Revit.DB.Structure.StructuralType st = Autodesk.Revit.DB.Structure.StructuralType.Column;											
											// A family symbol must be active before an instance of
											// it can be placed, and activation needs the open
											// transaction.
											ColTypeToReplace.Activate();
											// The new column is placed as a structural column on
											// the wall's base level.
											FamilyInstance f = doc.Create.NewFamilyInstance(ColumnLocation, ColTypeToReplace, BaseLevel, st);
																												
											//направление линия стены											
											XYZ direction = l.Direction;																								

											//Угол между положением стены и осью X
											double angle = direction.AngleTo(XYZ.BasisX);

											XYZ lEnd = new XYZ(ColumnLocation.X, ColumnLocation.Y, 3);
											// Vertical rotation axis through the column point; the
											// end at z = 3 ft only has to differ from the start.
											Line l1 = Line.CreateBound(ColumnLocation, lEnd);

											//Крутим фасад колонны на равный углу положения линии стены
											ElementTransformUtils.RotateElement(doc, f.Id, l1, angle);

											// Regenerating refreshes FacingOrientation, so the
											// check below reads the rotated instance.
											doc.Regenerate();

											//Проверим (угол между положением стены и направлением фасада)
											double angleFacing = direction.AngleTo(f.FacingOrientation)/Math.PI*180;
											// The column's facing should end at 90° to the wall
											// line. If it does not, rotating by −2×angle undoes
											// the first turn and turns by the same angle the other
											// way. The result is not checked again.
											if (Math.Round(angleFacing) == 90)
											{
											}
											else
											{											
												ElementTransformUtils.RotateElement(doc, f.Id, l1, -angle*2);																							
											}															
													
											//Установим верх и низ колонны
											double baseLevelOffset = minZ_Column - BaseLevel.ProjectElevation;
											double upLevelOffset = maxZ_Column - BaseLevel.ProjectElevation;
											if (UpperLevel != null)
												 upLevelOffset = maxZ_Column - UpperLevel.ProjectElevation;											

											// Each parameter is set only when the placed family
											// exposes it.
											if (f.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM) != null)
											{
												if (UpperLevel == null)
													f.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(BaseLevel.Id);
												else
													f.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(UpperLevel.Id);
											}												

											if (f.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM) != null)
											{
												f.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM).Set(baseLevelOffset);
											}

											if (f.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM) != null)
											{
												f.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).Set(upLevelOffset);
											}																								
												
											string s = f.Id.ToString();																																																														
											// The wall is deleted only after the column has been
											// created and placed.
											doc.Delete(thisWall.Id);

										}
									}
								}
							}
						}//if (wallElement is Wall)
					}
				}//(ListWalls.Count != 0)
			
				// Reached only when no branch returned early, so all replacements from this click
				// are kept together.
				t.Commit();
			}
			
		}//Ok_Click
	}//public class ChangeColumnWall

	/// <summary>
	/// Restricts PickObjects to structural columns and walls by comparing category ids.
	/// </summary>
	public class ColumnWallSelectionFilter : ISelectionFilter
	{
		private Document doc = null;

		public ColumnWallSelectionFilter(Document document) { doc = document; }

		public bool AllowElement(Element element)
		{
			if (element.Category.Id.Value == (int)BuiltInCategory.OST_StructuralColumns || element.Category.Id.Value == (int)BuiltInCategory.OST_Walls)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool AllowReference(Reference reference, XYZ point)
		{
			// Any reference on an admitted element is accepted.
			return true;
		}

	}
}
