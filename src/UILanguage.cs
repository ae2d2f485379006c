/*
 * Holds the UI language as one static flag and serves localized messages from two parallel arrays
 * indexed by message number. SetRUS and SetENG flip the flag and, when forced, persist the choice
 * to updater.ini; the same flag steers IniFiles path resolution to the matching system folder.
 */
using System;
using System.Windows;

namespace GameUpdater {
    static class UILanguage {
        public static bool rus = false;

        public static void SetRUS(bool force)
        {
            // The flag is set before writing because GetUpdaterConfigName resolves the folder from
            // it, so the choice lands in the new language's folder.
            rus = true;

            if (force)
            {
                IniFiles.SetValue("L2Updater", "Language", "Russian", IniFiles.GetUpdaterConfigName());
            }
        }

        public static void SetENG(bool force)
        {
            rus = false;

            if (force)
            {
                IniFiles.SetValue("L2Updater", "Language", "English", IniFiles.GetUpdaterConfigName());
            }
        }

        public static bool isRUS()
        {
            return rus;
        }

        public static Visibility isRusUI()
        {
            if (rus)
                return Visibility.Visible;

            // Hidden keeps the element's layout space, unlike Collapsed.
            return Visibility.Hidden;
        }
        public static Visibility isEngUI()
        {
            if (!rus)
                return Visibility.Visible;

            return Visibility.Hidden;
        }

        /// <summary>
        /// Index 0 is an empty entry; both arrays must keep the same length and order, since
        /// GetVariable indexes them by the same number.
        /// </summary>
        public static string[] russian =
        {
            "",
            "Обновление отменено.",
            "Игра запустится через %S сек.",
            "Запуск игры...",
            "Обновление апдейтера...",
            "При обновлении апдейтера возникла ошибка.",
            "При обновлении возникла ошибка.",
            "Проверка файла: %S",
            "Загрузка файла: %S",
            "Обновление успешно завершено.",
            "Текущий файл:",
            "Все файлы:",
            "Создать ярлык на рабочем столе?",
        };

        public static string[] english =
        {
            "",
            "Update process aborted.",
            "Autostart game after %S seconds...",
            "Starting a game...",
            "Downloading new updater...",
            "Failed to load new updater.",
            "Failed to load update files.",
            "Check file: %S",
            "Download file: %S",
            "Update successful.",
            "File Progress:",
            "Total Progress:",
            "Do you want to create a shortcut on the desktop?",
        };

        public static string GetVariable(int num)
        {
            // No range check: a num outside 0 to 12 throws IndexOutOfRangeException.
            if (rus)
                return russian[num];

            return english[num];
        }
    }
}
