/*
 * Holds the values for writing credentials and access settings to a device: admin and user
 * passwords, a password hash, the strength-check and encryption settings, and the policy and
 * authentication modes. It has no logic apart from the constructor, which resets the two state
 * fields.
 */
using System.Windows.Forms;
using NLog;
using System;
using NORVIDOR.common;
using RalreTra.Controller;
using NORVIDOR.gui.common;
using System.Security.Cryptography;
using System.Linq;
using SourceGrid.Cells.Views;
using System.Windows;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
    public class DeviceWriteData
    {

        #region Properties

        public string AdminUsername { get; set; }

        public string AdminPassword { get; set; }

        public string AdminPasswordHash { get; set; }

        public string UserPassword { get; set; }

        /// <summary>
        /// Based on password strength checker on "CEU_Security_Management" class.
        /// Meaning: Settings from "CEU_Security_Management" class.
        /// </summary>
        public bool StrengthChecker { get; set; }

        public byte PasswordEncryptionMode { get; set; }

        public byte MinLength { get; set; }

        /// <summary>
        /// Ok means no field failed. Each other value names the password field that failed the
        /// strength check.
        /// </summary>
        public enum StrengthCheckerFieldFailed_Values { Ok, AdminPassword, AdminPasswordHash, UserPassword };

        public StrengthCheckerFieldFailed_Values StrengthCheckerFieldFailed { get; set; }
 
         public byte GlobalAccessPolicy { get; set; }

        public byte ManagerAuthenticationMode { get; set; }

        // Boolean, um doppelte session.WriteData('\n'); im Telnet auszuschließen.
        public bool UseData = false;

        #endregion Properties
        //************************* Constructor/Destructor **************************

        #region Constructor

        public DeviceWriteData()
        {
            UseData = false;
            // Ok is the first enum member, so it is also the value the property would have by
            // default.
            StrengthCheckerFieldFailed = StrengthCheckerFieldFailed_Values.Ok;
        }

        #endregion Constructor
    }
}
