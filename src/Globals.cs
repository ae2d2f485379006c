using System.Linq;
using System.Windows;

namespace GameUpdater
{
    /// <summary>
    /// Fixed settings held as public static fields, which any code may change at run time.
    /// </summary>
    static class Globals
    {
        // Updater Path
        public static string updaterName="updater";//"updater.exe" name
        public static string updaterConfigName="updater.ini";//"updater.ini" name
        public static bool linkCreate=true;//Always add shortcut on start (checkbox)
        //Folders
        public static string systemPathENG = "system";//System Folder
        /// <summary>
        /// Both folders are the same, so English and Russian read and write the same option.ini and
        /// updater.ini.
        /// </summary>
        public static string systemPathRUS="system";//System Folder

        // Game Path
        public static string gameEXE="l2.exe";//game.exe for regkeys
        public static bool autoStart=true;
        public static int autoStartDelay=5;//automatically start game after X seconds, 0 = disabled
        public static bool useLanguage=true;//Select language
        public static bool useAutoLanguage=true;//Auto select language
        public static bool defaultRussian=false;//Russian language default
        public static bool useSingleFolder=false;//force updater only use English/Russian single folder
        //Language ini writing constant
        public static string rusForIni="8";
        public static string engForIni="1";

        public static bool showPercent=true;//show percent instead of files count

        // Update servers
        public static string fastUpdateURL="http://203.0.113.10/eng/";
        public static string fullUpdateURL="http://203.0.113.10/eng/";
        public static string otherUpdateURL="http://203.0.113.10/eng/";
        public static string reserv_fastUpdateURL="http://203.0.113.10/eng/";
        public static string reserv_fullUpdateURL="http://203.0.113.10/eng/";
        public static string reserv_otherUpdateURL="http://203.0.113.10/eng/";
        public static bool useFullUpdate=false;//false = use fast update
        public static bool useReservUpdate=true;//true = use backup server
        public static bool useOtherUpdate=true;//true = use other server if main file not found on main server
        public static bool useAutoUpdateOnStart=true;//true = always update before game started

        // Additional links
        //Website:
        public static string addURL0="https://game-portal.example/";
        //Registration:
        public static string addURL1="https://game-portal.example/panel/description";
        //Support:
        public static string addURL2="https://discord.gg/example";
        //Donate:
        public static string addURL3="https://game-portal.example/panel/donate";
        //Bug report:
        public static string addURL4="https://t.me/example_channel";
        public static string addURL5="";
        public static string addURL6="";
        public static string addURL7="";
        public static string addURL8="";
        public static string addURL9="";

        // Online
        public static bool useLoginStatus=false;//login server port status
        /// <summary>
        /// Addresses are host:port, and both point at the local machine.
        /// </summary>
        public static string loginServerAddr="127.0.0.1:2106";
        public static bool useGameStatus=false;//game server port status
        public static string gameServerAddr="127.0.0.1:7777";
        public static bool useOnline=false;//online players count from web
        public static string txtOnlineURL = "http://127.0.0.1/online.txt";
        public static bool useAutorefresh = false;//auto refresh online info without click update
        public static int autorefresInterval = 0;

        // Self update
        public static bool selfUpdate=false;//enable self update
        /// <summary>
        /// Self update is off, and of its addresses only reserv_updaterURL is filled.
        /// </summary>
        public static string currentVersion="1";//current version
        public static string txtVersionURL="";//version info txt url
        public static string updaterURL="";//updater url
        public static string reserv_txtVersionURL="";//version info txt url
        public static string reserv_updaterURL="http://203.0.113.20/eng/";//updater url
        public static bool selfArchive=false;//archive updater update
        public static string selfPassword="<archive-password>";//archive password

        public static bool useAnimation=false;//using async image
        public static int animDelay=0;//draw delay per frame
        public static int animCount=1;//img count

        /// <summary>
        /// option.ini here is also the default file of IniFiles.GetValue and SetValue.
        /// </summary>
        public static string[] softCheck =
        {
            "option.ini",
            "chatfilter.ini",
            "s_info.ini",
            "windowsinfo.ini",
        };

        /// <summary>
        /// An empty array, not null, so enumerating it yields no entries.
        /// </summary>
        public static string[] eraseList =
        {
        };
    }
}
