/*
 * Holds league-wide settings and state as private fields of a partial class. Most fields carry a
 * ProtoMember tag so protobuf-net can save and load them. The class is also marked Serializable
 * for .NET runtime serialization. Field initializers supply starting values for a new League. This
 * part of the class declares only fields, so any reading or changing of them happens in other
 * parts of the partial class.
 */
using System;
using System.Drawing;
using System.IO.Compression;

using ProtoBuf;


namespace FootballSim
{
    [Serializable]
    [ProtoContract]
    public partial class League
    {
        /// <summary>
        /// Each ProtoMember number is the tag written into protobuf data. It must stay fixed and
        /// unique so that earlier saved leagues load each value back into the same field. Any new
        /// field needs a tag that is not already in use.
        /// </summary>
        [ProtoMember(6)]
        private string leaguename;
        [ProtoMember(7)]
        private int currentseason;
        [ProtoMember(8)]
        private int lastplayerid;
        [ProtoMember(9)]
        private int lastgameid;
        [ProtoMember(10)]
        private Enums.LeagueState state;
        [ProtoMember(11)]
        private string leaguepassword;
        /// <summary>
        /// NeedsRefresh has no ProtoMember, so protobuf-net skips it, and NonSerialized keeps it
        /// out of runtime binary serialization as well. After a load it therefore holds false
        /// rather than any saved value.
        /// </summary>
        [NonSerialized]
        private bool NeedsRefresh = false;
        [ProtoMember(12)]
        private Guid exportkey = Guid.Empty;
        [ProtoMember(13)]
        private Guid leaguekey;
        [ProtoMember(14)]
        private Records m_Records = new Records();
        [ProtoMember(16)]
        private string m_Style = "Default";
        [ProtoMember(17)]
        private RecruitingClass m_RecruitingClass;
        [ProtoMember(18)]
        private int m_RecruitingRounds = 5;
        [ProtoMember(19)]
        private string m_ChatIPAddress = "chat.league.example";
        [ProtoMember(20)]
        private short m_ChatPortNumber = 1986;
        [ProtoMember(29)]
        private Enums.LeagueType m_LeagueType = Enums.LeagueType.Standard;
        [ProtoMember(30)]
        private Enums.LeagueFormat m_LeagueFormat = Enums.LeagueFormat.Conferences;
        [ProtoMember(37)]
        private bool m_ExportPlayers = false;
        [ProtoMember(38)]
        private bool m_ExportPlayerPictures = false;
        [ProtoMember(39)]
        private bool m_PublishHTML = false;
        [ProtoMember(40)]
        private int mostrecentweekprocessed;
        [ProtoMember(44)]
        private bool m_PublishDB = false;
        [ProtoMember(45)]
        private bool m_PublishPBP = false;
        [ProtoMember(46)]
        private bool m_PublishZip = false;
        /// <summary>
        /// The m_HOF_ fields are integer thresholds. Their initializers give a new league its
        /// starting values until stored or edited values replace them.
        /// </summary>
        [ProtoMember(48)]
        private int m_HOF_PassingYards = 25000;
        [ProtoMember(49)]
        private int m_HOF_RushingYards = 15000;
        [ProtoMember(50)]
        private int m_HOF_ReceivingYards = 15000;
        [ProtoMember(51)]
        private int m_HOF_Catches = 1000;
        [ProtoMember(52)]
        private int m_HOF_Tackles = 1000;
        [ProtoMember(53)]
        private int m_HOF_Sacks = 50;
        [ProtoMember(54)]
        private int m_HOF_Interceptions = 50;
        [ProtoMember(55)]
        private int m_HOF_Points = 750;
        [ProtoMember(56)]
        private int m_HOF_Pancakes = 100;
        [ProtoMember(57)]
        private bool m_ArchiveHTML = false;
        /// <summary>
        /// For protobuf, the background image is persisted only as these raw bytes. The Bitmap
        /// field below has no ProtoMember, so protobuf-net neither writes nor restores it.
        /// </summary>
        [ProtoMember(63)]
        private byte[] _LeagueBackgroundBytes;
        private Bitmap _LeagueBackground;
        [ProtoMember(64)]
        private bool _DisableInjuries = false;
        [ProtoMember(65)]
        private bool _DisablePlayDisplay = false;
        [ProtoMember(66)]
        private bool _DisableHTMLMenu = false;
        [ProtoMember(67)]
        private int m_HOF_PassTDs = 40;
        [ProtoMember(68)]
        private int m_HOF_RushTDs = 25;
        [ProtoMember(69)]
        private int m_HOF_RecTDs = 25;
        [ProtoMember(70)]
        private int m_HOF_FGM = 75;
        [ProtoMember(71)]
        private int m_HOF_XPM = 50;
        [ProtoMember(72)]
        private int m_HOF_PuntsInside20 = 100;
        [ProtoMember(74)]
        private bool _DisableHiddenScores = false;
        [ProtoMember(77)]
        private Enums.OvertimeFormat _LeagueOvertimeFormat = Enums.OvertimeFormat.Off;
        [ProtoMember(79)]
        private Top10Records _LeagueTop10Records;
        [ProtoMember(81)]
        private string _LeagueNewspaperName = "GameChanger Now";
        [ProtoMember(82)]
        private int _TradeDeadlineWeek = 9;
        [ProtoMember(85)]
        private bool _DisableCustomPlaybooks = false;
        /// <summary>
        /// Both Team fields are written as nested protobuf messages, so Team itself must be
        /// serializable by protobuf-net for a League to save.
        /// </summary>
        [ProtoMember(86)]
        private Team _NFCProBowlTeam;
        [ProtoMember(87)]
        private Team _AFCProBowlTeam;
        [ProtoMember(90)]
        private Enums.PlayerImportType _PlayerImportType = Enums.PlayerImportType.NAME_RATING;
        [ProtoMember(93)]
        private bool _PersonalitiesEnabled = false;
        [ProtoMember(95)]
        private string _CustomCSS;
        [ProtoMember(96)]
        private string _PlayerBubbleText;
        [ProtoMember(97)]
        private string _ForumLink;
        /// <summary>
        /// Both modifiers start at 1 for a new league.
        /// </summary>
        [ProtoMember(107)]
        private int m_RushingModifier = 1;
        [ProtoMember(108)]
        private int m_PassingModifier = 1;
    }
}
