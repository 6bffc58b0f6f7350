using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using ParameterUpdaterChangeLocationWalls;
using Xunit;

// роль пользователя - общий файл BaseUsers.txt, сообщения - окна одного потока: тесты по одному
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorteVan.Tests
{
    /// <summary>
    /// Команды согласования, комментария, отказа, истории и шахты за проверками лицензии и пользователя:
    /// роль берётся из BaseUsers.txt так, как её берёт HelperHoles.CheckUser, дальше вызывается то, что вызывает команда
    /// </summary>
    public class HoleCommandTests : IDisposable
    {
        const double mm = 1 / 304.8;
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        // документ с двумя уровнями и семействами отверстий из HoleTests
        readonly HoleTests t = new HoleTests();
        string workuser, userName;

        /// <summary>
        /// Текущий пользователь с ролью в базе пользователей; роль и имя - как их отдаёт CheckUser
        /// </summary>
        void User(string role)
        {
            File.WriteAllText(BaseUsers.PathBase, BaseUsers.GetUserName() + ";" + role);
            workuser = BaseUsers.GetWorkUser();
            userName = BaseUsers.GetUserName();
        }

        public void Dispose() => File.Delete(BaseUsers.PathBase);

        static T Set<T>(T o, string field, object value)
        {
            o.GetType().GetField(field, All).SetValue(o, value);
            return o;
        }

        /// <summary>
        /// Согласование роли в хранилище и параметре отверстия, как его оставляет TrueHole
        /// </summary>
        static void Agreed(FamilyInstance fi, string parAgree, string fieldUser, string fieldAgree, string user)
        {
            Schema schema = CreateEntity.CreateEntityHole(fi);
            Entity ent = fi.GetEntity(schema);
            ent.Set(fieldUser, user);
            ent.Set(fieldAgree, 1);
            fi.SetEntity(ent);
            fi.LookupParameter(parAgree).Set(1);
        }

        static void SetField<T>(FamilyInstance fi, string field, T value)
        {
            Entity ent = fi.GetEntity(CreateEntity.CreateEntityHole(fi));
            ent.Set(field, value);
            fi.SetEntity(ent);
        }

        /// <summary>
        /// Тексты сообщений (MessageBox), показанных за время действия; на вопрос отвечается "Да", прочие закрываются
        /// </summary>
        internal static List<string> Messages(Action action)
        {
            List<string> messages = new List<string>();
            Application.DoEvents();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                    if ((MessageBoxButtons)f.GetType().GetField("msgbox_buttons", All).GetValue(f) == MessageBoxButtons.YesNo)
                        f.GetType().GetMethod("YesClick", All).Invoke(f, new object[] { null, EventArgs.Empty });
                    else f.Close();
                }
            };
            timer.Start();
            try { action(); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
            finally { timer.Stop(); }
            return messages;
        }

        [Fact]
        public void TrueHole_ArchitectThenConstructorAgree_NonHoleLeftAlone()
        {
            FamilyInstance hole = t.RectWallHole(XYZ.Zero, t.level1);
            FamilyInstance door = t.Hole("Дверь", new XYZ(2, 0, 0), t.level1);
            TrueHole cmd = new TrueHole();

            User(HoleConstants.architektor);
            HoleTests.InTransaction(t.doc, () =>
            {
                cmd.AgreeHoles(hole, workuser, DateTime.Now.ToString(), userName);
                cmd.AgreeHoles(door, workuser, DateTime.Now.ToString(), userName);
            });
            User(HoleConstants.konstruktor);
            HoleTests.InTransaction(t.doc, () => cmd.AgreeHoles(hole, workuser, DateTime.Now.ToString(), userName));

            Assert.Equal(new[] { 1, 1, 0 }, new[] { HoleConstants.holeAgreeAR, HoleConstants.holeAgreeKR, HoleConstants.holeAgreeMEP }.Select(x => hole.LookupParameter(x).AsInteger()));
            HoleInfoClass info = new HoleInfoClass(hole);
            Assert.True(info.ARUserAgree && info.KRUserAgree && !info.IOSUserAgree);
            Assert.Equal(new[] { userName, userName, "" }, new[] { info.ARUser, info.KRUser, info.IOSUser });
            Assert.Equal(new[] { "Архитектор", "Конструктор" }, info.ListStories.Select(x => x.role));
            Assert.All(info.ListStories, x => Assert.Equal(typeStory.agree, x.typeStory));
            // не отверстие: ни флага, ни хранилища
            Assert.Equal(0, door.LookupParameter(HoleConstants.holeAgreeAR).AsInteger());
            Assert.Null(CreateEntity.GetSchema(door, HoleConstants.holeESname));
        }

        [Fact]
        public void TrueHole_TypeWithEmptyFilterParameter_LeftAlone()
        {
            // у типа параметр-фильтр есть, но значение не задано
            FamilyInstance blank = t.Hole(null, XYZ.Zero, t.level1);

            User(HoleConstants.architektor);
            HoleTests.InTransaction(t.doc, () => new TrueHole().AgreeHoles(blank, workuser, DateTime.Now.ToString(), userName));

            Assert.Equal(0, blank.LookupParameter(HoleConstants.holeAgreeAR).AsInteger());
            Assert.Null(CreateEntity.GetSchema(blank, HoleConstants.holeESname));
        }

        [Fact]
        public void UnTrueHole_WithdrawsOwnAgreement_MessageWhenNobodyAgreed()
        {
            User(HoleConstants.architektor);
            FamilyInstance agreed = t.RectWallHole(XYZ.Zero, t.level1);
            Agreed(agreed, HoleConstants.holeAgreeAR, HoleConstants.holeESARUser, HoleConstants.holeESARUserAgree, userName);
            FamilyInstance free = t.RectWallHole(new XYZ(2, 0, 0), t.level1);
            CreateEntity.CreateEntityHole(free);
            UnTrueHole cmd = new UnTrueHole();

            List<string> messages = Messages(() => HoleTests.InTransaction(t.doc, () =>
            {
                cmd.UnAgreeHoles(agreed, workuser, DateTime.Now.ToString(), userName);
                cmd.UnAgreeHoles(free, workuser, DateTime.Now.ToString(), userName);
            }));

            Assert.Equal(0, agreed.LookupParameter(HoleConstants.holeAgreeAR).AsInteger());
            HoleInfoClass info = new HoleInfoClass(agreed);
            Assert.False(info.ARUserAgree);
            Assert.Equal("", info.ARUser);
            Assert.Equal(typeStory.unAgree, Assert.Single(info.ListStories).typeStory);
            Assert.False(new HoleInfoClass(free).hasStory);
            Assert.Equal(new[] { "Отверстие ранее никто не согласовывал!" }, messages);
        }

        [Fact]
        public void AgreeDelete_DeletedWhenNobodyElseAgreed_KeptWithMessageWhenConstructorAgreed()
        {
            User(HoleConstants.architektor);
            // инженер снял оба отверстия (его флаг возврата - 0)
            FamilyInstance alone = t.RectWallHole(XYZ.Zero, t.level1);
            SetField(alone, HoleConstants.holeESIOSUserAgreeBack, 0);
            FamilyInstance agreedByKR = t.RectWallHole(new XYZ(2, 0, 0), t.level1);
            SetField(agreedByKR, HoleConstants.holeESIOSUserAgreeBack, 0);
            SetField(agreedByKR, HoleConstants.holeESKRUserBack, "PETROV");
            SetField(agreedByKR, HoleConstants.holeESKRUserAgreeBack, 1);
            AgreeDelete cmd = Set(new AgreeDelete(), "doc", t.doc);
            int error1 = -1, error2 = -1;

            List<string> messages = Messages(() => HoleTests.InTransaction(t.doc, () =>
            {
                cmd.AgreeDeleteMain(alone, userName, workuser, out error1);
                cmd.AgreeDeleteMain(agreedByKR, userName, workuser, out error2);
            }));

            Assert.Null(t.doc.GetElement(alone.Id));
            Assert.NotNull(t.doc.GetElement(agreedByKR.Id));
            Assert.Equal(new[] { 0, 0 }, new[] { error1, error2 });
            Assert.Equal(typeStory.agreeDelete, Assert.Single(new HoleInfoClass(agreedByKR).ListStories).typeStory);
            Assert.Equal(new[] { "Для полного удаления отверстия необходимо, чтобы конструктор PETROV подтвердил удаление" }, messages);
        }

        [Fact]
        public void AgreeAR_KR_ArchitectAgreesForBothRoles()
        {
            User(HoleConstants.architektor);
            FamilyInstance hole = t.RectWallHole(XYZ.Zero, t.level1);
            FamilyInstance other = t.RectWallHole(new XYZ(2, 0, 0), t.level1);

            HoleTests.InTransaction(t.doc, () => new AgreeAR_KR().AgreeHolesAR_KR(hole, workuser));

            Assert.Equal(HoleConstants.markaAr, hole.LookupParameter(HoleConstants.holeTask).AsString());
            Assert.Equal(new[] { 1, 1 }, new[] { HoleConstants.holeAgreeAR, HoleConstants.holeAgreeKR }.Select(x => hole.LookupParameter(x).AsInteger()));
            HoleInfoClass info = new HoleInfoClass(hole);
            Assert.True(info.ARUserAgree && info.KRUserAgree);
            Assert.Equal(new[] { userName, userName }, new[] { info.ARUser, info.KRUser });
            Assert.EndsWith("за конструктора", Assert.Single(info.ListStories).description);
            Assert.Equal(0, other.LookupParameter(HoleConstants.holeAgreeKR).AsInteger());
        }

        [Fact]
        public void AddComment_BothHolesOfShaftGetComment()
        {
            User(HoleConstants.ingener);
            FamilyInstance h1 = t.RectWallHole(XYZ.Zero, t.level1), h2 = t.RectWallHole(new XYZ(0, 0, 3000 * mm), t.level2);
            HoleTests.InTransaction(t.doc, () => HelperCopyByLevels.WriteGuidsChainInElem(new List<Element> { h1, h2 }));
            AddComment cmd = Set(Set(Set(new AddComment(), "doc", t.doc), "workuser", workuser), "Holes", new List<FamilyInstance> { h1 });
            cmd.f1 = new FrmAddComment();
            cmd.f1.tbx1.Text = "сдвинуть";

            // нажата кнопка OK формы; на вопрос о шахте - "Да"
            List<string> messages = Messages(() => typeof(AddComment).GetMethod("Ok_Click", All).Invoke(cmd, new object[] { null, EventArgs.Empty }));

            Assert.Equal(new[] { "Обрабатываемое отверстие входит в шахту, добавить комментарий в другие отверстия?" }, messages);
            foreach (FamilyInstance h in new[] { h1, h2 })
            {
                StoryInfo story = Assert.Single(new HoleInfoClass(h).ListStories);
                Assert.Equal(typeStory.comment, story.typeStory);
                Assert.EndsWith("(сдвинуть )", story.description);
            }
        }

        [Fact]
        public void CancelDeletion_OwnMarkLifted_MarkOfOtherEngineerStaysWithMessage()
        {
            User(HoleConstants.ingener);
            FamilyInstance own = t.RectWallHole(XYZ.Zero, t.level1), others = t.RectWallHole(new XYZ(2, 0, 0), t.level1);
            foreach (FamilyInstance h in new[] { own, others }) h.LookupParameter(HoleConstants.holeForwardDelete).Set(1);
            SetField(own, HoleConstants.holeESIOSUserBack, userName);
            SetField(others, HoleConstants.holeESIOSUserBack, "Petrov");
            CancelDeletion cmd = new CancelDeletion();

            List<string> messages = Messages(() => HoleTests.InTransaction(t.doc, () =>
            {
                cmd.CancelDeletionMain(own, workuser);
                cmd.CancelDeletionMain(others, workuser);
            }));

            Assert.Equal(0, own.LookupParameter(HoleConstants.holeForwardDelete).AsInteger());
            Assert.Equal(typeStory.cancelDelete, Assert.Single(new HoleInfoClass(own).ListStories).typeStory);
            Assert.Equal(1, others.LookupParameter(HoleConstants.holeForwardDelete).AsInteger());
            Assert.False(new HoleInfoClass(others).hasStory);
            Assert.Equal(new[] { "Отверстие на удаление поставил пользователь PETROV. Снять этот статус может только этот инженер!" }, messages);
        }

        [Fact]
        public void RefuseHole_EngineerRefusal_ClearsEveryRoleAgreementAndWritesReason()
        {
            User(HoleConstants.ingener);
            FamilyInstance hole = t.RectWallHole(XYZ.Zero, t.level1);
            Agreed(hole, HoleConstants.holeAgreeAR, HoleConstants.holeESARUser, HoleConstants.holeESARUserAgree, "PETROV");
            Agreed(hole, HoleConstants.holeAgreeKR, HoleConstants.holeESKRUser, HoleConstants.holeESKRUserAgree, "SIDOROV");
            Agreed(hole, HoleConstants.holeAgreeMEP, HoleConstants.holeESIOSUser, HoleConstants.holeESIOSUserAgree, userName);
            FamilyInstance other = t.RectWallHole(new XYZ(2, 0, 0), t.level1);
            Agreed(other, HoleConstants.holeAgreeAR, HoleConstants.holeESARUser, HoleConstants.holeESARUserAgree, "PETROV");
            RefuseHole cmd = new RefuseHole { f1 = new FrmRefuseHole() };
            cmd.f1.tbx1.Text = "не нужно";

            HoleTests.InTransaction(t.doc, () => cmd.RefuseHoles(hole, workuser));

            Assert.Equal(new[] { 0, 0, 0 }, new[] { HoleConstants.holeAgreeAR, HoleConstants.holeAgreeKR, HoleConstants.holeAgreeMEP }.Select(x => hole.LookupParameter(x).AsInteger()));
            HoleInfoClass info = new HoleInfoClass(hole);
            Assert.False(info.ARUserAgree || info.KRUserAgree || info.IOSUserAgree);
            Assert.Equal(new[] { "", "", "" }, new[] { info.ARUser, info.KRUser, info.IOSUser });
            StoryInfo story = Assert.Single(info.ListStories);
            Assert.Equal(typeStory.refuse, story.typeStory);
            Assert.EndsWith("(не нужно )", story.description);
            Assert.True(new HoleInfoClass(other).ARUserAgree);
        }

        [Fact]
        public void LogHole_FormShowsHistoryAndAgreeingUsers()
        {
            DateTime d1 = new DateTime(2024, 2, 1, 10, 11, 12), d2 = new DateTime(2024, 2, 2, 9, 0, 0);
            FamilyInstance hole = t.RectWallHole(XYZ.Zero, t.level1);
            Agreed(hole, HoleConstants.holeAgreeAR, HoleConstants.holeESARUser, HoleConstants.holeESARUserAgree, "PETROV");
            SetField(hole, HoleConstants.holeESKRUser, "SIDOROV");
            ChangeHole.UpdateStory(hole, d1 + " IVANOV (Инженер)  создал новое отверстие \r\n" + d2 + " PETROV (Архитектор)  согласовал отверстие ");
            t.RectWallHole(new XYZ(2, 0, 0), t.level1);

            using (FrmLogHole f = new FrmLogHole(new HoleInfoClass(hole)))
            {
                Assert.Equal(d1 + " IVANOV (Инженер) создал новое отверстие\r\n" + d2 + " PETROV (Архитектор) согласовал отверстие", f.tbx1.Text);
                Assert.Equal(new[] { "PETROV", "SIDOROV", "" }, new[] { "tbx2", "tbx3", "tbx4" }.Select(x => ((TextBox)typeof(FrmLogHole).GetField(x, All).GetValue(f)).Text));
                Assert.Equal(new[] { true, false, false }, new[] { f.cbx1.Checked, f.cbx2.Checked, f.cbx3.Checked });
            }
        }

        [Fact]
        public void ShaftOpenings_HoleMovedInPlanTakesChainAlongOnIdling()
        {
            User(HoleConstants.ingener);
            FamilyInstance h1 = t.RectWallHole(XYZ.Zero, t.level1), h2 = t.RectWallHole(new XYZ(0, 0, 3000 * mm), t.level2);
            HoleTests.InTransaction(t.doc, () =>
            {
                foreach (FamilyInstance h in new[] { h1, h2 })
                {
                    CreateEntity.CreateEntityHole(h);
                    ChangeHole.ChangeGeomCharacters(h);
                }
                HelperCopyByLevels.WriteGuidsChainInElem(new List<Element> { h1, h2 });
            });
            UIApplication uiapp = new UIApplication(t.doc.Application) { ActiveUIDocument = new UIDocument(t.doc) };
            // команда на отверстии шахты открывает окно шахты
            new ShaftOpeningsManager(uiapp, new HoleInfoClass(h1));
            ParameterUpdaterChangeLocationElements updater = new ParameterUpdaterChangeLocationElements(new AddInId(Guid.NewGuid()));

            try
            {
                // перенос в плане; обновитель Revit вызывает до фиксации транзакции
                HoleTests.InTransaction(t.doc, () =>
                {
                    ((LocationPoint)h1.Location).Point = new XYZ(1, 2, 0);
                    updater.Execute(new UpdaterData(t.doc, new List<ElementId>(), new List<ElementId> { h1.Id }, new List<ElementId>()));
                });
                uiapp.RaiseIdling();
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x is FrmShaftOpenings).ToList()) f.Close();
            }

            XYZ p2 = ((LocationPoint)h2.Location).Point;
            Assert.Equal(new[] { 1, 2, 3000 * mm }, new[] { p2.X, p2.Y, p2.Z });
            Assert.Equal(typeStory.change, Assert.Single(new HoleInfoClass(h1).ListStories).typeStory);
        }
    }
}
