/*
 * Declares the persisted state of a team: identity, standings, season and bowl statistics, owner
 * contact strings, logo images, news, watch list, strategy settings, recruiting and depth chart.
 * Each stored field carries a protobuf-net tag, and that number, not the declaration order,
 * identifies the field in saved data, so renumbering or reusing a tag would misread data written
 * earlier. The [Serializable] attribute also lets the runtime's binary serializer write the
 * object, and it skips the [NonSerialized] fields.
 */
namespace FootballSim
{
   using System;
   using System.Drawing;
   using System.Collections.Generic;
   using System.Runtime.CompilerServices;
   using ProtoBuf;

   [Serializable, ProtoContract]
   public partial class Team
   {
      #region Variables
      [ProtoMember(1)]
      private int teamid;
      [ProtoMember(2)]
      private string school;
      [ProtoMember(3)]
      private string mascot;
      [ProtoMember(4)]
      private string abbreviation;
      [ProtoMember(5)]
      private string conference;
      [ProtoMember(6)]
      private string division;
      [ProtoMember(8)]
      private int lastyearstandings;
      [ProtoMember(10)]
      private PlayerStats seasonstats;
      [ProtoMember(11)]
      private PlayerStats bowlstats;
      [ProtoMember(17)]
      private Records m_Records;
      [ProtoMember(18)]
      private bool cpurun;
      [ProtoMember(19)]
      private bool saveboxscores;
      [ProtoMember(20)]
      private bool savegamelogs;
      /// <summary>
      /// With no ProtoMember tag and marked [NonSerialized], this field is written by neither
      /// serializer, so it comes back as false after any load.
      /// </summary>
      [NonSerialized]
      private bool _transientFlag;
      [ProtoMember(21)]
      private string teampassword;
      [ProtoMember(22)]
      private string m_TeamOwner;
      [ProtoMember(23)]
      private string m_TeamAIM;
      [ProtoMember(24)]
      private string m_TeamEmail;
      [ProtoMember(37)]
      private Guid exportkey;
      [NonSerialized]
      private int _transientValue;
      [ProtoMember(47)]
      private int lastyearconfstandings;
      [ProtoMember(48)]
      private int lastyearoverallstandings;
      [NonSerialized]
      private bool _transientFlag2;
      [ProtoMember(54)]
      private byte[] _TeamLogoBytes;
      private Bitmap _TeamLogo;

      [ProtoMember(55)]
      private byte[] _TeamLogoSmallBytes;
      private Bitmap _TeamLogoSmall;

      [ProtoMember(56)]
      private byte[] _TeamLogoEndzoneBytes;
      private Bitmap _TeamLogoEndzone;

      [ProtoMember(59)]
      private string _ExportVersion;
      [ProtoMember(67)]
      private string _LastImportStatus;
      /// <summary>
      /// Group format wraps each message between start and end group markers instead of writing a
      /// length prefix first, so switching formats would break reading data already saved.
      /// </summary>
      [ProtoMember(68, DataFormat = DataFormat.Group)]
      private List<NewsMessage> _NewsArticles;
      [ProtoMember(69)]
      private List<int> _WatchList;
      [ProtoMember(70)]
      private int _StrategyStarter;
      [ProtoMember(71)]
      private int _StrategyBackfield;
      [ProtoMember(72)]
      private int _StrategyPrimaryReceiver;
      [ProtoMember(74)]
      private string _HeadCoach;
      [ProtoMember(75)]
      private string _FieldType;
      [ProtoMember(76)]
      private byte[] _TeamLogoMidfieldBytes;
      private Bitmap _TeamLogoMidfield;

      [ProtoMember(77)]
      private Enums.Tempo _Tempo;
      [ProtoMember(78)]
      private int _Prestige;
      [ProtoMember(79)]
      private string _State;
      [ProtoMember(81)]
      private RecruitingCenter _RecruitingCenter;
      [ProtoMember(82)]
      private double _Latitude;
      [ProtoMember(83)]
      private double _Longitude;
      [ProtoMember(84)]
      private bool _CallPlays;
      [ProtoMember(86)]
      private bool _AutoRecruit;

      /// <summary>
      /// Declared after tag 86, but protobuf-net orders fields by tag number, so its position here
      /// has no effect on the stored data.
      /// </summary>
      [ProtoMember(80)]
      private Enums.PlayStyle _PlayStyle;
      
      [ProtoMember(89)]
      private BaseDepthChart _MasterDepthChart;
      #endregion

   }
}
