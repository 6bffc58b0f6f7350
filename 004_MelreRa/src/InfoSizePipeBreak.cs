/*
 * Measures the length of the union fitting that the model places on a pipe or duct of a given
 * size, and caches each result by category and calculated size. GetValueSize first looks for the
 * key in the caller's list. On a miss it splits the curve at the line's midpoint inside a
 * subtransaction, finds the two coincident connectors of the split halves and joins them with a
 * union fitting. It measures the distance between the fitting's connectors, rolls everything back
 * and stores the number in the list.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelreRa
{
	public class InfoSizePipeBreak
	{
		public string sizeCommun { get; set; }
		public double size { get; set; }

		public InfoSizePipeBreak(string sizeCommun, double size)
		{
			this.sizeCommun = sizeCommun;
			this.size = size;
		}
		public InfoSizePipeBreak()
		{
		}
		//метод получения размера перегородки
		public static double GetValueSize(Autodesk.Revit.DB.Document doc, MEPCurve pipeTemp, Line lTemp, ref List<InfoSizePipeBreak> ListSizes, ref bool error)
		{
			// Stays 0 if measuring the fitting's connectors throws, and that 0 is still cached.
			double result = 0;
			string sizeText = "";
			string commulValue = pipeTemp.get_Parameter(BuiltInParameter.RBS_CALCULATED_SIZE).AsString();

			// The category prefix keeps equal size strings of different categories in separate
			// cache entries.
			if (pipeTemp is Pipe) sizeText = "Pipe" + commulValue;
			if (pipeTemp is Duct) sizeText = "Duct" + commulValue;
			if (pipeTemp is CableTray) sizeText = "CableTray" + commulValue;


			//попытка найти размер в списке найденных ранее
			InfoSizePipeBreak infoSize = ListSizes.Where(x => x.sizeCommun == sizeText).FirstOrDefault();
			// A cached hit returns without touching the document.
			if (infoSize != null)
			{
				return infoSize.size;
			}
			else
			{
				// A SubTransaction needs a transaction that the caller has already opened.
				using (SubTransaction TrSub = new SubTransaction(doc))
				{
					TrSub.Start();
					//нарезка трубы
					XYZ midlePoint = lTemp.Evaluate(0.5, true);

					Element elemNew = null;

					if (pipeTemp is Pipe) elemNew = doc.GetElement(PlumbingUtils.BreakCurve(doc, pipeTemp.Id, midlePoint));
					if (pipeTemp is Duct) elemNew = doc.GetElement(MechanicalUtils.BreakCurve(doc, pipeTemp.Id, midlePoint));

					// Regenerating lets both halves' connectors reflect the split before they are
					// read.
					doc.Regenerate();
					MEPCurve mepBreak = elemNew as MEPCurve;

					// соединение частей элементов 
					List<Connector> connectorsFit = new List<Connector>();

					// Connectors of both halves are pooled; the owner check below skips pairs on
					// the same element.
					foreach (Connector conn in pipeTemp.ConnectorManager.Connectors) connectorsFit.Add(conn);

					doc.Regenerate();

					foreach (Connector conn in mepBreak.ConnectorManager.Connectors) connectorsFit.Add(conn);


					Connector connector_1 = null;
					Connector connector_2 = null;

					//если нашлись соединители, делаем посредник
					foreach (Connector r1 in connectorsFit)
					{
						foreach (Connector r2 in connectorsFit)
						{

							if (r1.Owner != null && r2.Owner != null)
							{
								if (r1.Owner.Id != r2.Owner.Id)
								{
									//перевод найденных координат из футов в мм
									double x1 = Math.Round(r1.Origin.X * 304.8);
									double x2 = Math.Round(r2.Origin.X * 304.8);
									double y1 = Math.Round(r1.Origin.Y * 304.8);
									double y2 = Math.Round(r2.Origin.Y * 304.8);
									double z1 = Math.Round(r1.Origin.Z * 304.8);
									double z2 = Math.Round(r2.Origin.Z * 304.8);

									// Размер при анализе округляем с точностью до 1 мм, 
									//т.к. при получении данных выполняет округление до небольшого числа, а подставляемые 
									//данные округляют в мм
									if (x1 == x2 && y1 == y2 && z1 == z2)
									{
										// The break leaves only the inner loop, so a later match,
										// such as the same pair reversed, replaces this one.
										connector_1 = r1; connector_2 = r2; break;
									}

								}
							}
						}
					}

					FamilyInstance unionFitting = null;
					try
					{
						// Null connectors from a failed search throw here and reach the catch
						// below.
						unionFitting = doc.Create.NewUnionFitting(connector_1, connector_2);
						if (unionFitting == null)
						{
							MessageBox.Show(TR.GT("Соединитель не может быть установлен. Проверьте тип детали в семействе соединителя!"));
							error = true;
							return 0;
						}
					}
					catch
					{
						MessageBox.Show(TR.GT("Не был найден соединитель, проверьте настройки трассировки!"));
						error = true;
						return 0;
					}

					var test = unionFitting;


					Connector con_1 = null;
					Connector con_2 = null;
					int index = 0;
					// The union's first two connectors mark its two ends.
					foreach (Connector conn in test.MEPModel.ConnectorManager.Connectors)
					{
						if (index == 0) con_1 = conn;
						if (index == 1) con_2 = conn;
						index++;
					}

					try
					{
						result = (Line.CreateBound(con_1.Origin, con_2.Origin)).Length;
					}
					catch
					{
					}

					// Rolling back discards the split and the fitting, so only the measured length
					// survives.
					TrSub.RollBack();
				}

				//добавляем новый размер
				InfoSizePipeBreak infoSizeCreate = new InfoSizePipeBreak();
				infoSizeCreate.size = result;
				infoSizeCreate.sizeCommun = sizeText;
				ListSizes.Add(infoSizeCreate);
				return result;
			}
		}
	}
}
