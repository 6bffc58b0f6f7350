/*
 * Turns a plugin or link name and a format number into a URL string, choosing the language variant
 * from the code that HT().GetLan() returns. Format 1 reads from the YouTubeLinks arrays and format
 * 2 from the VKLinks arrays; both switches list the same keys and index the chosen array with
 * GetNumberLang. An unknown key or any other format gives an empty string. GetCountry caches the
 * GetLan result in yourCountry the first time that result is non-empty.
 */
namespace LannoVo {
    public static class HelpYouTubeVideos {
        /// <summary>
        /// Stays empty until GetCountry stores the HT().GetLan() result here. If that result is
        /// null or empty, the field stays unset and the next GetCountry call queries again.
        /// </summary>
        public static string yourCountry = "";
        /// <summary>
        /// Maps the language code to the array index used by every link lookup: "RU" gives 0, "EN"
        /// gives 1 and "SP" gives 2. The comparison is exact and case-sensitive, so "en", null or
        /// any other code falls through to 0, the same slot as RU.
        /// </summary>
        public static int GetNumberLang() {
            // A new HT is created on each call, so every lookup reads the current language instead
            // of the value cached in yourCountry.
            string lang = new HT().GetLan();
            if(lang == "RU")
                return 0;
            else if(lang == "EN")
                return 1;
            else if(lang == "SP")
                return 2;
            else
                return 0;

        }

        /// <summary>
        /// namePlugin must equal a case label exactly, with the same letters, case, spaces and
        /// punctuation. formatWork 1 selects the YouTube tables and 2 the VK tables. For example,
        /// with GetLan returning "EN", GetLink("Excel", 2) skips the first block, matches "Excel"
        /// in the second and returns VKLinks.excel[1].
        /// </summary>
        public static string GetLink(string namePlugin, int formatWork) {
            // Runs before the lookup on every call, but does nothing once yourCountry holds a
            // non-empty value.
            GetCountry();
            if(formatWork == 1) {
                // A key that matches no case leaves this switch without returning. Since
                // formatWork is then 1, the format 2 test fails too, and the method ends at the
                // empty-string return.
                switch(namePlugin) {
                    // The first three keys are English words. The remaining keys are Russian
                    // titles and must be passed in exactly this spelling.
                    case "YouTube":
                        // Every array read here needs at least three entries, because
                        // GetNumberLang can return 0, 1 or 2. A shorter array throws
                        // IndexOutOfRangeException for the languages that fall past its end.
                        return YouTubeLinks.YouTube[GetNumberLang()];
                    case "Telegram":
                        return YouTubeLinks.Telegram[GetNumberLang()];
                    case "Buy":
                        return YouTubeLinks.Buy[GetNumberLang()];
                    case "Найти заменить":
                        return YouTubeLinks.findReplace[GetNumberLang()];
                    case "Цветные вкладки Скрытие вкладок":
                        return YouTubeLinks.colorTabs[GetNumberLang()];
                    case "Формат листа":
                        return YouTubeLinks.formatSheet[GetNumberLang()];
                    case "Выравнивание видовых экранов":
                        return YouTubeLinks.alignViewports[GetNumberLang()];
                    case "Марки в спецификации":
                        return YouTubeLinks.marksSchedule[GetNumberLang()];
                    // The dot and hyphen belong to the key, so a caller passing the text without
                    // them gets no match.
                    case "Черт.вид-легенда":
                        return YouTubeLinks.draftViewLegend[GetNumberLang()];
                    case "Изменить подрезку":
                        return YouTubeLinks.changeCrop[GetNumberLang()];
                    case "Длина линий":
                        return YouTubeLinks.lengthLines[GetNumberLang()];
                    case "Запись Id":
                        return YouTubeLinks.writeId[GetNumberLang()];
                    case "Заморозка вида":
                        return YouTubeLinks.freezeView[GetNumberLang()];
                    case "Выровнять спеки":
                        return YouTubeLinks.alignSchedules[GetNumberLang()];
                    case "Запись рабочего набора":
                        return YouTubeLinks.writeWorkSet[GetNumberLang()];
                    case "Изменить уровень":
                        return YouTubeLinks.changeLevel[GetNumberLang()];
                    case "Копия видов":
                        return YouTubeLinks.copyViews[GetNumberLang()];
                    case "Номер уровня":
                        return YouTubeLinks.numberLevel[GetNumberLang()];
                    case "Номер помещения":
                        return YouTubeLinks.numberRoom[GetNumberLang()];
                    case "Перенос параметра":
                        return YouTubeLinks.transferParameter[GetNumberLang()];
                    case "Копия из файла":
                        return YouTubeLinks.copyFromFile[GetNumberLang()];
                    case "Копия листа":
                        return YouTubeLinks.copySheet[GetNumberLang()];
                    case "Контекстный фильтр":
                        return YouTubeLinks.contextFilter[GetNumberLang()];
                    case "Обрезка по уровням":
                        return YouTubeLinks.trimmingLevels[GetNumberLang()];
                    case "Excel":
                        return YouTubeLinks.excel[GetNumberLang()];
                    case "Сумма параметра":
                        return YouTubeLinks.summParameter[GetNumberLang()];
                    case "Копия свойств":
                        return YouTubeLinks.copyProperties[GetNumberLang()];
                    case "Суффикс префикс":
                        return YouTubeLinks.suffixPrefix[GetNumberLang()];
                    // Key and field names do not always line up: "Word" reads exportWord and
                    // "Excel" reads excel. Look up a link by its key, not by a guess at the field
                    // name.
                    case "Word":
                        return YouTubeLinks.exportWord[GetNumberLang()];
                    case "Ведомость спецификаций":
                        return YouTubeLinks.listSchedules[GetNumberLang()];
                    case "Горячие семейства":
                        return YouTubeLinks.hotFamilies[GetNumberLang()];
                    case "СПДС":
                        return YouTubeLinks.spds[GetNumberLang()];
                    case "Экспорт в DWG":
                        return YouTubeLinks.exportDWG[GetNumberLang()];
                    case "Копия фильтров":
                        return YouTubeLinks.copyFilter[GetNumberLang()];
                    case "Цветные фильтры":
                        return YouTubeLinks.colorFilter[GetNumberLang()];
                    case "Ширина столбцов":
                        return YouTubeLinks.widthColumns[GetNumberLang()];
                    case "Закрепить элементы":
                        return YouTubeLinks.pinElements[GetNumberLang()];
                    case "Спецификации по ГОСТ":
                        return YouTubeLinks.scheduleForGOST[GetNumberLang()];
                    case "Перенумератор листов":
                        return YouTubeLinks.renumbering[GetNumberLang()];
                    case "Пометки":
                        return YouTubeLinks.notes[GetNumberLang()];
                    case "Менеджер DWG":
                        return YouTubeLinks.managerDWG[GetNumberLang()];
                    case "Где вид":
                        return YouTubeLinks.whereView[GetNumberLang()];
                    case "Супер копия и мониторинг":
                        return YouTubeLinks.superCopyAndMonitoring[GetNumberLang()];
                    case "Печать PDF":
                        return YouTubeLinks.printPDF[GetNumberLang()];
                    // This key mixes Latin characters and digits with Cyrillic letters, and every
                    // character must match the caller's string.
                    case "2D_3D оси":
                        return YouTubeLinks.twod_threed_Axis[GetNumberLang()];
                    case "Диспетчер открытых видов":
                        return YouTubeLinks.managerOpenVies[GetNumberLang()];
                    case "Параметр из формы":
                        return YouTubeLinks.parameterFromForm[GetNumberLang()];
                    case "Сохранить все":
                        return YouTubeLinks.saveAll[GetNumberLang()];
                    case "Коллизии":
                        return YouTubeLinks.collision[GetNumberLang()];
                    case "Копия спецификаций":
                        return YouTubeLinks.copySchedules[GetNumberLang()];
                }
            }

            // Reached when formatWork is not 1, or when it is 1 and the first switch found no
            // match, in which case this test is false.
            if(formatWork == 2) {
                // Mirrors the format 1 switch key for key, reading the same-named fields from
                // VKLinks. A key added to only one switch is available in that format alone and
                // returns an empty string in the other.
                switch(namePlugin) {
                    case "YouTube":
                        return VKLinks.YouTube[GetNumberLang()];
                    case "Telegram":
                        return VKLinks.Telegram[GetNumberLang()];
                    case "Buy":
                        return VKLinks.Buy[GetNumberLang()];
                    case "Найти заменить":
                        return VKLinks.findReplace[GetNumberLang()];
                    case "Цветные вкладки Скрытие вкладок":
                        return VKLinks.colorTabs[GetNumberLang()];
                    case "Формат листа":
                        return VKLinks.formatSheet[GetNumberLang()];
                    case "Выравнивание видовых экранов":
                        return VKLinks.alignViewports[GetNumberLang()];
                    case "Марки в спецификации":
                        return VKLinks.marksSchedule[GetNumberLang()];
                    case "Черт.вид-легенда":
                        return VKLinks.draftViewLegend[GetNumberLang()];
                    case "Изменить подрезку":
                        return VKLinks.changeCrop[GetNumberLang()];
                    case "Длина линий":
                        return VKLinks.lengthLines[GetNumberLang()];
                    case "Запись Id":
                        return VKLinks.writeId[GetNumberLang()];
                    case "Заморозка вида":
                        return VKLinks.freezeView[GetNumberLang()];
                    case "Выровнять спеки":
                        return VKLinks.alignSchedules[GetNumberLang()];
                    case "Запись рабочего набора":
                        return VKLinks.writeWorkSet[GetNumberLang()];
                    case "Изменить уровень":
                        return VKLinks.changeLevel[GetNumberLang()];
                    case "Копия видов":
                        return VKLinks.copyViews[GetNumberLang()];
                    case "Номер уровня":
                        return VKLinks.numberLevel[GetNumberLang()];
                    case "Номер помещения":
                        return VKLinks.numberRoom[GetNumberLang()];
                    case "Перенос параметра":
                        return VKLinks.transferParameter[GetNumberLang()];
                    case "Копия из файла":
                        return VKLinks.copyFromFile[GetNumberLang()];
                    case "Копия листа":
                        return VKLinks.copySheet[GetNumberLang()];
                    case "Контекстный фильтр":
                        return VKLinks.contextFilter[GetNumberLang()];
                    case "Обрезка по уровням":
                        return VKLinks.trimmingLevels[GetNumberLang()];
                    case "Excel":
                        return VKLinks.excel[GetNumberLang()];
                    case "Сумма параметра":
                        return VKLinks.summParameter[GetNumberLang()];
                    case "Копия свойств":
                        return VKLinks.copyProperties[GetNumberLang()];
                    case "Суффикс префикс":
                        return VKLinks.suffixPrefix[GetNumberLang()];
                    case "Word":
                        return VKLinks.exportWord[GetNumberLang()];
                    case "Ведомость спецификаций":
                        return VKLinks.listSchedules[GetNumberLang()];
                    case "Горячие семейства":
                        return VKLinks.hotFamilies[GetNumberLang()];
                    case "СПДС":
                        return VKLinks.spds[GetNumberLang()];
                    case "Экспорт в DWG":
                        return VKLinks.exportDWG[GetNumberLang()];
                    case "Копия фильтров":
                        return VKLinks.copyFilter[GetNumberLang()];
                    case "Цветные фильтры":
                        return VKLinks.colorFilter[GetNumberLang()];
                    case "Ширина столбцов":
                        return VKLinks.widthColumns[GetNumberLang()];
                    case "Закрепить элементы":
                        return VKLinks.pinElements[GetNumberLang()];
                    case "Спецификации по ГОСТ":
                        return VKLinks.scheduleForGOST[GetNumberLang()];
                    case "Перенумератор листов":
                        return VKLinks.renumbering[GetNumberLang()];
                    case "Пометки":
                        return VKLinks.notes[GetNumberLang()];
                    case "Менеджер DWG":
                        return VKLinks.managerDWG[GetNumberLang()];
                    case "Где вид":
                        return VKLinks.whereView[GetNumberLang()];
                    case "Супер копия и мониторинг":
                        return VKLinks.superCopyAndMonitoring[GetNumberLang()];
                    case "Печать PDF":
                        return VKLinks.printPDF[GetNumberLang()];
                    case "2D_3D оси":
                        return VKLinks.twod_threed_Axis[GetNumberLang()];
                    case "Диспетчер открытых видов":
                        return VKLinks.managerOpenVies[GetNumberLang()];
                    case "Параметр из формы":
                        return VKLinks.parameterFromForm[GetNumberLang()];
                    case "Сохранить все":
                        return VKLinks.saveAll[GetNumberLang()];
                    case "Коллизии":
                        return VKLinks.collision[GetNumberLang()];
                    case "Копия спецификаций":
                        return VKLinks.copySchedules[GetNumberLang()];
                }
            }

            // This is the result for an unknown key, for a formatWork other than 1 or 2, and for a
            // null namePlugin, because a switch on a null string matches none of these case
            // labels.
            return "";
        }

        /// <summary>
        /// Lazily fills yourCountry. The first call with an empty field queries HT, and later calls
        /// return without creating one. If the stored result was null or empty, the query repeats.
        /// </summary>
        public static void GetCountry() {
            if(string.IsNullOrEmpty(yourCountry)) {
                yourCountry = new HT().GetLan();
            }
        }
    }
}
