/*
 * Holds one row as a flat class of auto-properties with no behaviour of its own. The int
 * LOGICALREF is the [Key]. Every other number or date is a Nullable, so a missing value stays null
 * rather than turning into 0. Each string carries a StringLength limit that validators read. No
 * property refers to another class, so FIRMNR, DIVNR, DEPTNR, WHNR and FACTNR are bare numbers
 * that calling code must look up itself. Nothing checks values when they are assigned; the limits
 * apply only when something reads the attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIUSER
    {
        /// <summary>
        /// Marked [Key], so this non-nullable int identifies the row. A new instance holds 0 until
        /// the value is assigned or loaded, so two unsaved instances cannot be told apart by it.
        /// </summary>
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable short, so null and 0 are different states. Reading Value while HasValue is
        /// false throws InvalidOperationException, so readers test HasValue or use
        /// GetValueOrDefault. The same holds for every Nullable property below.
        /// </summary>
        public Nullable<short> NR
        {
            get;
            set;
        }

        /// <summary>
        /// StringLength(21) sets a maximum of 21 characters and no minimum. A 21-character name
        /// validates, a 22-character one fails, and both null and the empty string pass.
        /// </summary>
        [StringLength(21)]
        public string NAME
        {
            get;
            set;
        }

        /// <summary>
        /// Limited to 32 characters, the same limit as PREVKEY1, PREVKEY2 and FAXUSERKEY, so a
        /// value that validates here also fits in those. KEY_MD5 further down allows 51.
        /// </summary>
        [StringLength(32)]
        public string KEY_
        {
            get;
            set;
        }

        /// <summary>
        /// First of 100 numbered properties, GROUPS1 through GROUPS100, all of one type. They are
        /// separate members, not an array, so code that walks them must name each one or find them
        /// by reflection on the GROUPS prefix. Each is a short, so values run from -32768 to 32767;
        /// an unchecked cast of 40000 stores 40000 - 65536 = -25536.
        /// </summary>
        public Nullable<short> GROUPS1
        {
            get;
            set;
        }

        public Nullable<short> GROUPS2
        {
            get;
            set;
        }

        public Nullable<short> GROUPS3
        {
            get;
            set;
        }

        public Nullable<short> GROUPS4
        {
            get;
            set;
        }

        public Nullable<short> GROUPS5
        {
            get;
            set;
        }

        public Nullable<short> GROUPS6
        {
            get;
            set;
        }

        public Nullable<short> GROUPS7
        {
            get;
            set;
        }

        public Nullable<short> GROUPS8
        {
            get;
            set;
        }

        public Nullable<short> GROUPS9
        {
            get;
            set;
        }

        public Nullable<short> GROUPS10
        {
            get;
            set;
        }

        public Nullable<short> GROUPS11
        {
            get;
            set;
        }

        public Nullable<short> GROUPS12
        {
            get;
            set;
        }

        public Nullable<short> GROUPS13
        {
            get;
            set;
        }

        public Nullable<short> GROUPS14
        {
            get;
            set;
        }

        public Nullable<short> GROUPS15
        {
            get;
            set;
        }

        public Nullable<short> GROUPS16
        {
            get;
            set;
        }

        public Nullable<short> GROUPS17
        {
            get;
            set;
        }

        public Nullable<short> GROUPS18
        {
            get;
            set;
        }

        public Nullable<short> GROUPS19
        {
            get;
            set;
        }

        public Nullable<short> GROUPS20
        {
            get;
            set;
        }

        public Nullable<short> GROUPS21
        {
            get;
            set;
        }

        public Nullable<short> GROUPS22
        {
            get;
            set;
        }

        public Nullable<short> GROUPS23
        {
            get;
            set;
        }

        public Nullable<short> GROUPS24
        {
            get;
            set;
        }

        public Nullable<short> GROUPS25
        {
            get;
            set;
        }

        public Nullable<short> GROUPS26
        {
            get;
            set;
        }

        public Nullable<short> GROUPS27
        {
            get;
            set;
        }

        public Nullable<short> GROUPS28
        {
            get;
            set;
        }

        public Nullable<short> GROUPS29
        {
            get;
            set;
        }

        public Nullable<short> GROUPS30
        {
            get;
            set;
        }

        public Nullable<short> GROUPS31
        {
            get;
            set;
        }

        public Nullable<short> GROUPS32
        {
            get;
            set;
        }

        public Nullable<short> GROUPS33
        {
            get;
            set;
        }

        public Nullable<short> GROUPS34
        {
            get;
            set;
        }

        public Nullable<short> GROUPS35
        {
            get;
            set;
        }

        public Nullable<short> GROUPS36
        {
            get;
            set;
        }

        public Nullable<short> GROUPS37
        {
            get;
            set;
        }

        public Nullable<short> GROUPS38
        {
            get;
            set;
        }

        public Nullable<short> GROUPS39
        {
            get;
            set;
        }

        public Nullable<short> GROUPS40
        {
            get;
            set;
        }

        public Nullable<short> GROUPS41
        {
            get;
            set;
        }

        public Nullable<short> GROUPS42
        {
            get;
            set;
        }

        public Nullable<short> GROUPS43
        {
            get;
            set;
        }

        public Nullable<short> GROUPS44
        {
            get;
            set;
        }

        public Nullable<short> GROUPS45
        {
            get;
            set;
        }

        public Nullable<short> GROUPS46
        {
            get;
            set;
        }

        public Nullable<short> GROUPS47
        {
            get;
            set;
        }

        public Nullable<short> GROUPS48
        {
            get;
            set;
        }

        public Nullable<short> GROUPS49
        {
            get;
            set;
        }

        public Nullable<short> GROUPS50
        {
            get;
            set;
        }

        public Nullable<short> GROUPS51
        {
            get;
            set;
        }

        public Nullable<short> GROUPS52
        {
            get;
            set;
        }

        public Nullable<short> GROUPS53
        {
            get;
            set;
        }

        public Nullable<short> GROUPS54
        {
            get;
            set;
        }

        public Nullable<short> GROUPS55
        {
            get;
            set;
        }

        public Nullable<short> GROUPS56
        {
            get;
            set;
        }

        public Nullable<short> GROUPS57
        {
            get;
            set;
        }

        public Nullable<short> GROUPS58
        {
            get;
            set;
        }

        public Nullable<short> GROUPS59
        {
            get;
            set;
        }

        public Nullable<short> GROUPS60
        {
            get;
            set;
        }

        public Nullable<short> GROUPS61
        {
            get;
            set;
        }

        public Nullable<short> GROUPS62
        {
            get;
            set;
        }

        public Nullable<short> GROUPS63
        {
            get;
            set;
        }

        public Nullable<short> GROUPS64
        {
            get;
            set;
        }

        public Nullable<short> GROUPS65
        {
            get;
            set;
        }

        public Nullable<short> GROUPS66
        {
            get;
            set;
        }

        public Nullable<short> GROUPS67
        {
            get;
            set;
        }

        public Nullable<short> GROUPS68
        {
            get;
            set;
        }

        public Nullable<short> GROUPS69
        {
            get;
            set;
        }

        public Nullable<short> GROUPS70
        {
            get;
            set;
        }

        public Nullable<short> GROUPS71
        {
            get;
            set;
        }

        public Nullable<short> GROUPS72
        {
            get;
            set;
        }

        public Nullable<short> GROUPS73
        {
            get;
            set;
        }

        public Nullable<short> GROUPS74
        {
            get;
            set;
        }

        public Nullable<short> GROUPS75
        {
            get;
            set;
        }

        public Nullable<short> GROUPS76
        {
            get;
            set;
        }

        public Nullable<short> GROUPS77
        {
            get;
            set;
        }

        public Nullable<short> GROUPS78
        {
            get;
            set;
        }

        public Nullable<short> GROUPS79
        {
            get;
            set;
        }

        public Nullable<short> GROUPS80
        {
            get;
            set;
        }

        public Nullable<short> GROUPS81
        {
            get;
            set;
        }

        public Nullable<short> GROUPS82
        {
            get;
            set;
        }

        public Nullable<short> GROUPS83
        {
            get;
            set;
        }

        public Nullable<short> GROUPS84
        {
            get;
            set;
        }

        public Nullable<short> GROUPS85
        {
            get;
            set;
        }

        public Nullable<short> GROUPS86
        {
            get;
            set;
        }

        public Nullable<short> GROUPS87
        {
            get;
            set;
        }

        public Nullable<short> GROUPS88
        {
            get;
            set;
        }

        public Nullable<short> GROUPS89
        {
            get;
            set;
        }

        public Nullable<short> GROUPS90
        {
            get;
            set;
        }

        public Nullable<short> GROUPS91
        {
            get;
            set;
        }

        public Nullable<short> GROUPS92
        {
            get;
            set;
        }

        public Nullable<short> GROUPS93
        {
            get;
            set;
        }

        public Nullable<short> GROUPS94
        {
            get;
            set;
        }

        public Nullable<short> GROUPS95
        {
            get;
            set;
        }

        public Nullable<short> GROUPS96
        {
            get;
            set;
        }

        public Nullable<short> GROUPS97
        {
            get;
            set;
        }

        public Nullable<short> GROUPS98
        {
            get;
            set;
        }

        public Nullable<short> GROUPS99
        {
            get;
            set;
        }

        /// <summary>
        /// Last of the numbered series. A property name built from an index above 100, such as
        /// GROUPS101, matches no member of this class.
        /// </summary>
        public Nullable<short> GROUPS100
        {
            get;
            set;
        }

        /// <summary>
        /// A short here, while L_EBUSINESS declares FIRMNR as int?. Comparing the two widens this
        /// one to int. Copying the other way needs an explicit cast, which wraps any value above
        /// 32767.
        /// </summary>
        public Nullable<short> FIRMNR
        {
            get;
            set;
        }

        public Nullable<short> LANG
        {
            get;
            set;
        }

        public Nullable<short> OPTIONS
        {
            get;
            set;
        }

        /// <summary>
        /// A full short rather than a bool, so null or any value from -32768 to 32767 can be
        /// stored. The class does not restrict it to particular values, and the same is true of
        /// DISABLED, LOGFLAG and the other single shorts.
        /// </summary>
        public Nullable<short> BLOCKED
        {
            get;
            set;
        }

        public Nullable<short> LOGFLAG
        {
            get;
            set;
        }

        [StringLength(13)]
        public string INTFRES
        {
            get;
            set;
        }

        /// <summary>
        /// Allows 51 characters, like FAXUSEREMAIL. StringLength checks only the length, never the
        /// format of the text.
        /// </summary>
        [StringLength(51)]
        public string EMAILA
        {
            get;
            set;
        }

        public Nullable<short> DEFROLE
        {
            get;
            set;
        }

        /// <summary>
        /// ROLES1 to ROLES5 and EXTROLES1 to EXTROLES5 are two parallel five-member series of
        /// nullable shorts, next to the single DEFROLE. Like the GROUPS series they are reached by
        /// name, not by index.
        /// </summary>
        public Nullable<short> ROLES1
        {
            get;
            set;
        }

        public Nullable<short> ROLES2
        {
            get;
            set;
        }

        public Nullable<short> ROLES3
        {
            get;
            set;
        }

        public Nullable<short> ROLES4
        {
            get;
            set;
        }

        public Nullable<short> ROLES5
        {
            get;
            set;
        }

        /// <summary>
        /// Declared int, unlike the shorts around it, so it holds values up to 2147483647.
        /// Assigning it to a short property needs an explicit cast.
        /// </summary>
        public Nullable<int> USEREXT
        {
            get;
            set;
        }

        public Nullable<short> UNIFLOG
        {
            get;
            set;
        }

        public Nullable<short> DMCONN
        {
            get;
            set;
        }

        public Nullable<short> WEBCONN
        {
            get;
            set;
        }

        public Nullable<short> EXTROLES1
        {
            get;
            set;
        }

        public Nullable<short> EXTROLES2
        {
            get;
            set;
        }

        public Nullable<short> EXTROLES3
        {
            get;
            set;
        }

        public Nullable<short> EXTROLES4
        {
            get;
            set;
        }

        public Nullable<short> EXTROLES5
        {
            get;
            set;
        }

        public Nullable<short> SELLER
        {
            get;
            set;
        }

        /// <summary>
        /// SPECODE and CYPHCODE each allow 11 characters, and each is checked on its own.
        /// </summary>
        [StringLength(11)]
        public string SPECODE
        {
            get;
            set;
        }

        [StringLength(11)]
        public string CYPHCODE
        {
            get;
            set;
        }

        /// <summary>
        /// DIVNR, DEPTNR and WHNR are bare shorts with no navigation property, so this class gives
        /// no way to reach another row from them.
        /// </summary>
        public Nullable<short> DIVNR
        {
            get;
            set;
        }

        public Nullable<short> DEPTNR
        {
            get;
            set;
        }

        public Nullable<short> WHNR
        {
            get;
            set;
        }

        /// <summary>
        /// The only date on the class, and null means no value. Any DateTime that is assigned keeps
        /// its Kind, because the auto-property does not convert it.
        /// </summary>
        public Nullable<DateTime> KEYCDATE
        {
            get;
            set;
        }

        public Nullable<short> DISABLED
        {
            get;
            set;
        }

        public Nullable<short> PRCLIMITGRP
        {
            get;
            set;
        }

        public Nullable<short> BUDGETADMIN
        {
            get;
            set;
        }

        /// <summary>
        /// PREVKEY1 and PREVKEY2 share the 32-character limit of KEY_. Nothing in this class moves
        /// values between KEY_ and these two, so any such shifting happens in calling code.
        /// </summary>
        [StringLength(32)]
        public string PREVKEY1
        {
            get;
            set;
        }

        [StringLength(32)]
        public string PREVKEY2
        {
            get;
            set;
        }

        public Nullable<short> FOCUSADMIN
        {
            get;
            set;
        }

        public Nullable<short> BLOCKEDTHEME
        {
            get;
            set;
        }

        public Nullable<short> FACTNR
        {
            get;
            set;
        }

        public Nullable<short> ACTIVEDIRECTORYUSER
        {
            get;
            set;
        }

        public Nullable<short> ADUSERCANNOTMODIFY
        {
            get;
            set;
        }

        public Nullable<short> SINGLESIGNON
        {
            get;
            set;
        }

        public Nullable<short> WORKSPACE
        {
            get;
            set;
        }

        public Nullable<short> LOCALCALDR
        {
            get;
            set;
        }

        public Nullable<short> FORCERELOGIN
        {
            get;
            set;
        }
        /// <summary>
        /// A plain counter as far as this class goes: no increment, reset or limit logic lives
        /// here. A short tops out at 32767, so adding one past that in unchecked code wraps to
        /// -32768. The same holds for LOGINBLCKCNT.
        /// </summary>
        public Nullable<short> FAILEDLOGINS
        {
            get;
            set;
        }

        [StringLength(25)]
        public string PHONENO
        {
            get;
            set;
        }
        public Nullable<short> LOGINBLCKCNT
        {
            get;
            set;
        }

        /// <summary>
        /// USERNAME and USERSURNAME each allow 25 characters, the same as PHONENO. These limits are
        /// separate from the 21-character NAME.
        /// </summary>
        [StringLength(25)]
        public string USERNAME
        {
            get;
            set;
        }

        [StringLength(25)]
        public string USERSURNAME
        {
            get;
            set;
        }

        [StringLength(33)]
        public string MOBILSECURITYCODE
        {
            get;
            set;
        }

        /// <summary>
        /// At 255 characters this is the longest text on the class. It is separate from the short
        /// FORCERELOGIN, and nothing here ties one value to the other.
        /// </summary>
        [StringLength(255)]
        public string FORCERELOGINMSG
        {
            get;
            set;
        }

        public Nullable<short> DONTSHOWLOGOBIPAGE
        {
            get;
            set;
        }

        public Nullable<short> ONLYOBJECT
        {
            get;
            set;
        }

        public Nullable<short> OBJECTFULLRIGHT
        {
            get;
            set;
        }

        /// <summary>
        /// FAXUSERNAME, FAXUSERKEY and FAXUSEREMAIL repeat the 21, 32 and 51 character limits of
        /// NAME, KEY_ and EMAILA.
        /// </summary>
        [StringLength(21)]
        public string FAXUSERNAME
        {
            get;
            set;
        }

        [StringLength(32)]
        public string FAXUSERKEY
        {
            get;
            set;
        }

        [StringLength(51)]
        public string FAXUSEREMAIL
        {
            get;
            set;
        }

        /// <summary>
        /// Allows 51 characters, more than the 32 of KEY_. The two are independent properties, and
        /// no code in this class keeps them in step.
        /// </summary>
        [StringLength(51)]
        public string KEY_MD5
        {
            get;
            set;
        }
    }
}
