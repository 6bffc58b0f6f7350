/*
 * Removes the fittings between pairs of MEP curves and fuses each pair into one straight curve.
 * For every curve passed in, the connector graph is read through ListConnectedElements; a fitting
 * whose family part type is 13 or 40 and that leads to another curve is deleted, and MergePipes
 * stretches the first curve over both spans. MergePipes then deletes the second curve and
 * reattaches the neighbouring family instances. All changes run in SubTransactions, so the caller
 * must already have a Transaction open on the document.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Mechanical;
using System.Data;
using Autodesk.Revit.DB.Electrical;
namespace MelreRa
{
    public static class CombineCommsHelper
    {
        /// <summary>
        /// Each curve is handled on its own; a curve deleted by an earlier merge is still visited,
        /// but ListConnectedElements returns nothing for it once it is no longer valid.
        /// </summary>
        public static void MainMethod(List<MEPCurve> ListComms, Document doc)
        {
            foreach (MEPCurve comm in ListComms)
                WorkWithElement(comm, doc);
        }
        /// <summary>
        /// The method calls itself after each merge and then returns, because the delete and the
        /// merge change the connections it is looping over. It stops once no connected fitting of
        /// the two part types leads to another curve.
        /// </summary>
        public static void WorkWithElement(MEPCurve com, Document doc)
        {
            var connectedElements = ListConnectedElements(com);
            foreach (var elec in connectedElements)
            {
                var elementt = elec.element;
                if (elementt is FamilyInstance)
                {
                    FamilyInstance fInstance = (FamilyInstance)elementt;
                    if (fInstance.Symbol != null && fInstance.Symbol.Family != null)
                    {
                        Family family = fInstance.Symbol.Family;

                        // The part type is read from the family, not the instance. Only the two
                        // values 13 and 40 lead to a merge.
                        int patternForBuildSystem = family.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE).AsInteger();
                        if (patternForBuildSystem == 13 || patternForBuildSystem == 40)
                        {
                            var fittingConnections = ListConnectedElements(elementt);
                            // The fitting's other curve is found by excluding com itself. Only the
                            // first such curve is used, even if the fitting joins more than two.
                            var ele = fittingConnections.Where(x => x.element.Id != com.Id && x.element is MEPCurve).Select(x => x).ToList().FirstOrDefault();
                            if (ele != null)
                            {
                                using (SubTransaction subTrans = new SubTransaction(doc))
                                {
                                    subTrans.Start();
                                    // The fitting is deleted in its own committed step before the
                                    // merge, so the two curve ends are no longer held by it when
                                    // the geometry changes.
                                    doc.Delete(elementt.Id);
                                    subTrans.Commit();
                                    try
                                    {
                                        subTrans.Start();
                                        // elLink is the element that owns the connector on com's
                                        // side, which here is com itself. Any exception from the
                                        // merge is swallowed, and the recursive call below still
                                        // runs.
                                        if (elec.elLink.IsValidObject && ele.element.IsValidObject)
                                            MergePipes(doc, elec.elLink as MEPCurve, ele.element as MEPCurve);
                                        subTrans.Commit();
                                    }
                                    catch
                                    {
                                    }
                                    WorkWithElement(com, doc);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Yields one entry per link between one of el's connectors and a connector owned by
        /// another element. An element that is connected through two connectors appears twice. An
        /// element that is neither an MEPCurve nor a FamilyInstance, or is no longer valid, gives
        /// an empty list.
        /// </summary>
        public static List<ConnectorInfoForUnion> ListConnectedElements(Element el)
        {
            var list = new List<ConnectorInfoForUnion>();
            ConnectorManager connectorManager = null;
            if (el is MEPCurve && el.IsValidObject)
            {
                MEPCurve element = (MEPCurve)el;
                connectorManager = element.ConnectorManager;
            }
            if (el is FamilyInstance && el.IsValidObject)
            {
                FamilyInstance element = (FamilyInstance)el;
                MEPModel mEPModel = element.MEPModel;
                connectorManager = mEPModel.ConnectorManager;
            }
            if (connectorManager != null)
            {
                var cons = connectorManager.Connectors.Cast<Connector>().ToList();
                foreach (var con in cons)
                {
                    var lst = con.AllRefs.Cast<Connector>().ToList();
                    foreach (var element1 in lst)
                    {
                        // AllRefs also lists logical links to systems and to el itself, so system
                        // owners and el are skipped.
                        if (element1.Owner != null && element1.Owner.Id != el.Id)

                            if (element1.Owner is not MEPSystem)
                                list.Add(new ConnectorInfoForUnion(element1.Owner, element1, con, con.Owner));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Both neighbour lists are captured before pipe1 is reshaped and pipe2 is deleted, because
        /// those steps can drop the connections that the reattachment needs.
        /// </summary>
        public static void MergePipes(Document doc, MEPCurve pipe1, MEPCurve pipe2)
        {
            var lst = ListConnectedElements(pipe2);
            var lst2 = ListConnectedElements(pipe1);

            Connector pipe1Connector = FindConnectorAtEnd(pipe1.ConnectorManager.Connectors);
            Connector pipe1Connector2 = FindOtherConnector(pipe1.ConnectorManager.Connectors, pipe1Connector);

            Connector pipe2Connector = FindConnectorAtEnd(pipe2.ConnectorManager.Connectors);
            Connector pipe2Connector2 = FindOtherConnector(pipe2.ConnectorManager.Connectors, pipe2Connector);

            // Список коннекторов (одномерный)
            List<Connector> connectorList = new List<Connector>()
            {
                pipe1Connector,
                pipe1Connector2,
                pipe2Connector,
                pipe2Connector2
            };

            // Example: pipe1 runs from x=0 to x=5 and pipe2 from x=6 to x=10. Of the six pairs,
            // (0, 10) is the farthest, so pipe1 is redrawn from 0 to 10.
            var conPair = FindFurthestConnectors(connectorList);

            var curve = pipe1.Location as LocationCurve;

            var maxBorder = Line.CreateBound(conPair.Connector1.Origin, conPair.Connector2.Origin);

            var point1 = maxBorder.GetEndPoint(0);
            var point2 = maxBorder.GetEndPoint(1);

            // Setting the curve moves pipe1's end connectors to the new endpoints, and
            // ReconnectElements matches fittings against those.
            curve.Curve = maxBorder;

            doc.Delete(pipe2.Id);

            // Only family instances are reattached. Curves that were linked to either pipe are not
            // reconnected.
            ReconnectElements(
               pipe1,
               lst.Where(x => x.element is FamilyInstance)
                  .Select(x => x).ToList());
            ReconnectElements(
               pipe1,
               lst2.Where(x => x.element is FamilyInstance)
                  .Select(x => x).ToList());
        }

        /// <summary>
        /// Returns the first End connector in the set's enumeration order, or null if there is
        /// none. Other connector kinds, such as curve connectors, are ignored.
        /// </summary>
        private static Connector FindConnectorAtEnd(ConnectorSet connectors)
        {
            foreach (Connector connector in connectors)
            {
                // КОНЦЕВОЙ это 1. Если не менял вид коннектров труб
                if (connector.ConnectorType == ConnectorType.End)
                {
                    return connector;
                }
            }

            return null;
        }

        /// <summary>
        /// Together with FindConnectorAtEnd, this gives both ends of a straight curve: the first
        /// End connector whose Id differs from the known one.
        /// </summary>
        private static Connector FindOtherConnector(ConnectorSet connectors, Connector knownConnector)
        {
            foreach (Connector connector in connectors)
            {
                if (connector.ConnectorType == ConnectorType.End)
                {
                    if (connector.Id != knownConnector.Id)
                    {
                        return connector;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Checks all n·(n−1)/2 pairs by brute force, six for the usual four connectors.
        /// </summary>
        public static ConnectorPair FindFurthestConnectors(List<Connector> connectorList)
        {
            if (connectorList.Count < 4)
            {
                // Должно быть по два коннектора на каждой грани трубы
            }
            // If there are fewer than two connectors, or all origins coincide, both connectors
            // stay null and Distance stays 0.
            ConnectorPair furthestConnectors = new ConnectorPair { Distance = 0 };

            // Проходим по всем парам коннекторов
            for (int i = 0; i < connectorList.Count; i++)
            {
                for (int j = i + 1; j < connectorList.Count; j++)
                {
                    double distance = connectorList[i].Origin.DistanceTo(connectorList[j].Origin);
                    // The comparison is strict, so on equal distances the earliest pair found is
                    // kept.
                    if (distance > furthestConnectors.Distance)
                    {
                        furthestConnectors.Connector1 = connectorList[i];
                        furthestConnectors.Connector2 = connectorList[j];
                        furthestConnectors.Distance = distance;
                    }
                }
            }
            return furthestConnectors;
        }

        /// <summary>
        /// Only connectors that are currently free are considered. After the first one is attached
        /// the loop ends, so each call makes at most one connection.
        /// </summary>
        private static void ReconnectElements(MEPCurve pipe, List<ConnectorInfoForUnion> ListConnectedElems)
        {
            Connector pipeConnector1 = FindConnectorAtEnd(pipe.ConnectorManager.Connectors);
            foreach (var elec in ListConnectedElems)
            {
                if (!elec.connector.IsConnected)
                {
                    // Revit's internal length unit is the foot, and ×304.8 turns it into
                    // millimetres. Rounding to whole millimetres treats gaps under 0.5 mm as
                    // touching: 0.001 ft gives 0.3 mm, which rounds to 0, while 0.002 ft gives 0.6
                    // mm, which rounds to 1.
                    double rasst = Math.Round(pipeConnector1.Origin.DistanceTo(elec.connector.Origin) * 304.8, 0);
                    if (rasst == 0)
                    {
                        pipeConnector1.ConnectTo(elec.connector);
                        break;
                    }
                    else
                    {
                        var pipeConnector2 = FindOtherConnector(pipe.ConnectorManager.Connectors, pipeConnector1);
                        rasst = Math.Round(pipeConnector2.Origin.DistanceTo(elec.connector.Origin) * 304.8, 0);
                        if (rasst == 0)
                        {
                            pipeConnector2.ConnectTo(elec.connector);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Describes one link: element and connector belong to the neighbour, and conLink and elLink
    /// are the connector and element of the side that was queried.
    /// </summary>
    public class ConnectorInfoForUnion
    {
        public Element element { get; set; }
        public Connector connector { get; set; }
        public Connector conLink { get; set; }
        public Element elLink { get; set; }

        public ConnectorInfoForUnion(Element element, Connector connector, Connector conLink, Element elLink)
        {
            this.element = element;
            this.connector = connector;
            this.conLink = conLink;
            this.elLink = elLink;
        }
    }

    /// <summary>
    /// Holds the result of FindFurthestConnectors: the two connectors and the distance between
    /// their origins in internal feet.
    /// </summary>
    public class ConnectorPair
    {
        public Connector Connector1 { get; set; }
        public Connector Connector2 { get; set; }
        public double Distance { get; set; }
    }
}
