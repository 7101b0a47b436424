/*
 * Records which settings of one switch port are selected for master copying, and copies them from
 * a master configuration into a switch configuration at that port's index. Each instance is tied
 * to a port position: its DataSet table is named from that position, and every copied field is an
 * array element at Pos. The constructor reuses or creates the table, builds nine entries labelled
 * with the port name and then calls the base Init_Values. The public copyMaster2Switch stores both
 * configurations and dispatches each checked entry by its Id; RemoveFromDataSet drops a port's
 * table by position.
 */
using System;
using System.Data;
using RalreTra.Controller.IO;
using RalreTra.Controller.Configuration;

namespace RalreTra.Common.MasterConfig
{
	public sealed class PortMaster : Master
	{
        /// <summary>
        /// Used only as the prefix of every entry's DisplayText.
        /// </summary>
        private readonly string PortName;
         /// <summary>
         /// Index into every per-port array in both configurations; it must be within the bounds of
         /// each array touched by copyMaster2Switch.
         /// </summary>
         private readonly int Pos;
        /// <summary>
        /// Table names are this prefix plus the position. For example, pos 3 gives "port_3", so
        /// each port position keeps its own table in the DataSet.
        /// </summary>
        private const string tablePrefix = "port_";
		
        public PortMaster( ref DataSet ds, int pos, string portName )
		{
            this.ds = ds;
			//create table
            dt = ds.Tables[tablePrefix + pos.ToString()];
            if (dt == null)
            {
                ds.Tables.Add( tablePrefix + pos.ToString() );
                dt = ds.Tables[tablePrefix + pos.ToString()];
            }
            // PortName and Pos are set before InitObject, because InitObject reads PortName to
            // build the display texts.
            PortName = portName;
            Pos = pos;

			InitObject();    
            Init_Values();
		}


        /// <summary>
        /// Static, so a port's table can be dropped by position without an instance. The Contains
        /// check matters because DataTableCollection.Remove(string) throws ArgumentException for an
        /// unknown name; with the check, an absent position is simply ignored.
        /// </summary>
        public static void RemoveFromDataSet( ref DataSet ds, int pos )
        {
            if ( ds.Tables.Contains( tablePrefix + pos.ToString() ) )
            {
                ds.Tables.Remove(tablePrefix + pos.ToString());
            }
        }
                      
		private void InitObject()
		{
            // Pre-incrementing from -1 numbers the nine entries 0 to 8. The private switch relies
            // on this numbering, so inserting an entry shifts every later Id and its case.
            int count = -1;


			masterObjects = new System.Collections.ArrayList(9);

			MasterObject m;

 			m = new MasterObject();
			m.MasterCheckBoxName = "master_port_Port_Description";
			m.GuiObjectName = "tb_Port_Description";
			m.DisplayText = PortName + " -> Port Description";
			m.Id = ++count;
			masterObjects.Add(m);
			
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_port_Link_Setup";
			m.GuiObjectName = "comboBox_Link_Type";
			m.DisplayText = PortName + " -> Link Setup";
			m.Id = ++count;
			masterObjects.Add(m);
			
		    m = new MasterObject();
			m.MasterCheckBoxName = "master_port_PoE";
			m.GuiObjectName = "comboBox_PoE_Setup";
			m.DisplayText = PortName + " -> Power over Ethernet";
			m.Id = ++count;
			masterObjects.Add(m);
			
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_port_Port_Security";
			m.GuiObjectName = "comboBox_Security_Mode";
			m.DisplayText = PortName + " -> Port Security";
			m.Id = ++count;
			masterObjects.Add(m);

 			m = new MasterObject();
			m.MasterCheckBoxName = "master_port_Prio";
			m.GuiObjectName = "comboBox_Prio_Dot1q";
			m.DisplayText = PortName + " -> Prioritisation";
			m.Id = ++count;
			masterObjects.Add(m);
						
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_port_LED";
			m.GuiObjectName = "comboBox_Port_LED_Green";
			m.DisplayText = PortName + " -> Port LED's";
			m.Id = ++count;
			masterObjects.Add(m);
			
		    m = new MasterObject();
			m.MasterCheckBoxName = "master_port_Band_Limiter";
			m.GuiObjectName = "comboBox_Limiter_Rate_In";
			m.DisplayText = PortName + " -> Bandwidth Limiter";
			m.Id = ++count;
			masterObjects.Add(m);
			
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_port_NORVIDOR_Renew_Security";
			m.GuiObjectName = "cb_NORVIDOR_Renew_Security";
			m.DisplayText = PortName + " -> Renew Security";
			m.Id = ++count;
			masterObjects.Add(m);

            m = new MasterObject();
			m.MasterCheckBoxName = "master_port_NORVIDOR_Reset_Poe";
			m.GuiObjectName = "cb_NORVIDOR_Reset_Poe";
			m.DisplayText = PortName + " -> Reset PoE";
			m.Id = ++count;
			masterObjects.Add(m);			
			
		}

		/// <summary>
		/// Copies the fields behind one entry, every one indexed by Pos. Several cases cover more
		/// fields than the GUI control name suggests.
		/// </summary>
		private void copyMaster2Switch( int id )
		{
			switch ( id )
			{
				//copy tb_Port_Description masterConfigFile.Cfg.X_Port[i].Port_Description --> configFile.Cfg.X_Port[i].Port_Description 
				case 0:	
                    // Both the description and its extension entry are moved, so the two stay
                    // paired for this port.
                    Port_Descr_t Port_Description = masterConfigFile.Cfg.cfg_Ext.Port_Description[Pos];
                    configFile.Cfg.cfg_Ext.Port_Description[Pos] = Port_Description;

                    Port_Descr_Extention_t Port_Description_Ext = masterConfigFile.Cfg.cfg_Ext.Port_Description_Ext[Pos];
                    configFile.Cfg.cfg_Ext.Port_Description_Ext[Pos] = Port_Description_Ext;

                    break;
				
				//copy comboBox_Link_Type masterConfigFile.Cfg.cfg_Ext.Link_Type[Pos] --> configFile.Cfg.cfg_Ext.Link_Type[Pos] 
				case 1:	
					// Beyond link type and setup, this case also moves link alarm mode,
					// disable-if-no-link, remote fault, EEE, power-save PHY and client-remove
					// settings.
					configFile.Cfg.cfg_Ext.Link_Type[Pos] = masterConfigFile.Cfg.cfg_Ext.Link_Type[Pos];
                    
                    Link_Setup_t Link_Setup = masterConfigFile.Cfg.cfg_Ext.Link_Setup[Pos];
                    configFile.Cfg.cfg_Ext.Link_Setup[Pos] = Link_Setup;
                                
                                
					configFile.Cfg.cfg_Ext.link_alarm_mode[Pos] = masterConfigFile.Cfg.cfg_Ext.link_alarm_mode[Pos];
                    configFile.Cfg.cfg_Ext.port_disable_if_no_link[ Pos ] = masterConfigFile.Cfg.cfg_Ext.port_disable_if_no_link[ Pos ];
                    configFile.Cfg.cfg_Ext.Remote_Fault_Enable[Pos] = masterConfigFile.Cfg.cfg_Ext.Remote_Fault_Enable[Pos];
                    
                    // The EEE and power-save arrays are copied only when the master's array
                    // exists; if it is null, these two settings are skipped and the rest of case 1
                    // still runs.
                    if ( masterConfigFile.Cfg.cfg_Ext_2.eee_port_cfg != null )
                    {
                        configFile.Cfg.cfg_Ext_2.eee_port_cfg[Pos] = masterConfigFile.Cfg.cfg_Ext_2.eee_port_cfg[Pos];
                    }
                        
                    if ( masterConfigFile.Cfg.cfg_Ext_2.power_save_phy_cfg != null )
                    {
                        configFile.Cfg.cfg_Ext_2.power_save_phy_cfg[Pos] = masterConfigFile.Cfg.cfg_Ext_2.power_save_phy_cfg[Pos];
                    }

                    configFile.Cfg.cfg_Ext.port_client_remove_alarm[ Pos ] = masterConfigFile.Cfg.cfg_Ext.port_client_remove_alarm[ Pos ];
                    configFile.Cfg.cfg_Ext.port_client_remove_link_down_timeout[ Pos ] = masterConfigFile.Cfg.cfg_Ext.port_client_remove_link_down_timeout[ Pos ];
                   break;
				//copy comboBox_PoE_Setup masterConfigFile.Cfg.cfg_Ext.PoE_Setup[Pos] --> configFile.Cfg.cfg_Ext.PoE_Setup[Pos] 
				//copy comboBox_PoE_Setup masterConfigFile.Cfg.cfg_Ext.POE_Power_Limit_TP[Pos] --> configFile.Cfg.cfg_Ext.POE_Power_Limit_TP[Pos] 
				case 2:	
					configFile.Cfg.cfg_Ext.PoE_Setup[Pos] = masterConfigFile.Cfg.cfg_Ext.PoE_Setup[Pos];
                    configFile.Cfg.cfg_Ext.POE_Power_Limit_TP[Pos] = masterConfigFile.Cfg.cfg_Ext.POE_Power_Limit_TP[Pos];
                    break;
				
				//copy comboBox_Security_Mode masterConfigFile.Cfg.cfg_Ext.Security_Mode[Pos] --> configFile.Cfg.cfg_Ext.Security_Mode[Pos] 
				//copy comboBox_Security_Mode masterConfigFile.Cfg.cfg_Ext.Security_MAC_Addr[Pos] --> configFile.Cfg.cfg_Ext.Security_MAC_Addr[Pos] 
				case 3:	
					// Security mode, the port's security MAC address entry and the RADIUS MAC-auth
					// interrupt-link flag are moved together.
					configFile.Cfg.cfg_Ext.Security_Mode[Pos] = masterConfigFile.Cfg.cfg_Ext.Security_Mode[Pos];
                    Mac_Addr_PortSecurity_t_Array macAddr = masterConfigFile.Cfg.cfg_Ext.Security_MAC_Addr[Pos];
                    configFile.Cfg.cfg_Ext.Security_MAC_Addr[Pos] = macAddr;
                    configFile.Cfg.cfg_Ext.radius_mac_auth_interrupt_link[Pos] = masterConfigFile.Cfg.cfg_Ext.radius_mac_auth_interrupt_link[Pos];
					break;
				//copy comboBox_Prio_Dot1q masterConfigFile.Cfg.cfg_Ext.Prio_Dot1q[Pos] --> configFile.Cfg.cfg_Ext.Prio_Dot1q[Pos] 
				//copy comboBox_Prio_Dot1q masterConfigFile.Cfg.cfg_Ext.Prio_802[Pos] --> configFile.Cfg.cfg_Ext.Prio_802[Pos] 
				case 4:	
					// Besides the two commented fields, IP priority and the VLAN priority override
					// are also copied.
					configFile.Cfg.cfg_Ext.Prio_Dot1q[Pos] = masterConfigFile.Cfg.cfg_Ext.Prio_Dot1q[Pos];
					configFile.Cfg.cfg_Ext.Prio_802[Pos] = masterConfigFile.Cfg.cfg_Ext.Prio_802[Pos];
                    configFile.Cfg.cfg_Ext.Prio_IP[Pos] = masterConfigFile.Cfg.cfg_Ext.Prio_IP[Pos];
                    configFile.Cfg.cfg_Ext.port_vlan_priority_override[Pos] = masterConfigFile.Cfg.cfg_Ext.port_vlan_priority_override[Pos];
                    break;
				
				//copy comboBox_Port_LED_Green masterConfigFile.Cfg.cfg_Ext.Port_LED_Green[Pos] --> configFile.Cfg.cfg_Ext.Port_LED_Green[Pos] 
				//copy comboBox_Port_LED_Green masterConfigFile.Cfg.cfg_Ext.Port_LED_Yellow[Pos] --> configFile.Cfg.cfg_Ext.Port_LED_Yellow[Pos] 
				case 5:	
					configFile.Cfg.cfg_Ext.Port_LED_Green[Pos] = masterConfigFile.Cfg.cfg_Ext.Port_LED_Green[Pos];
					configFile.Cfg.cfg_Ext.Port_LED_Yellow[Pos] = masterConfigFile.Cfg.cfg_Ext.Port_LED_Yellow[Pos];
					break;
				
				//copy comboBox_Limiter_Rate_In masterConfigFile.Cfg.cfg_Ext.Limiter_Rate_In[Pos] --> configFile.Cfg.cfg_Ext.Limiter_Rate_In[Pos] 
				//copy comboBox_Limiter_Rate_In masterConfigFile.Cfg.cfg_Ext.Limiter_Rate_Out[Pos] --> configFile.Cfg.cfg_Ext.Limiter_Rate_Out[Pos] 
				//copy comboBox_Limiter_Rate_In masterConfigFile.Cfg.cfg_Ext.Bandwidth_Limiter_Packet_Typ[Pos] --> configFile.Cfg.cfg_Ext.Bandwidth_Limiter_Packet_Typ[Pos] 
				case 6:	
					configFile.Cfg.cfg_Ext.Limiter_Rate_In[Pos] = masterConfigFile.Cfg.cfg_Ext.Limiter_Rate_In[Pos];
					configFile.Cfg.cfg_Ext.Limiter_Rate_Out[Pos] = masterConfigFile.Cfg.cfg_Ext.Limiter_Rate_Out[Pos];
					configFile.Cfg.cfg_Ext.Bandwidth_Limiter_Packet_Typ[Pos] = masterConfigFile.Cfg.cfg_Ext.Bandwidth_Limiter_Packet_Typ[Pos];
					break;
				
				//copy cb_NORVIDOR_Renew_Security masterConfigFile.Cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos] --> configFile.Cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos] 
				case 7:	
					configFile.Cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos] = masterConfigFile.Cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos];
                    configFile.Cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos] = masterConfigFile.Cfg.cfg_Ext.NORVIDOR_Renew_Security[Pos];					
					break;
                // Id 8, the Reset PoE entry added last in InitObject.
                case 8:	
					configFile.Cfg.cfg_Ext.NORVIDOR_Reset_Poe[Pos] = masterConfigFile.Cfg.cfg_Ext.NORVIDOR_Reset_Poe[Pos];
                    configFile.Cfg.cfg_Ext.NORVIDOR_Reset_Poe[Pos] = masterConfigFile.Cfg.cfg_Ext.NORVIDOR_Reset_Poe[Pos];					
					break;
			}
		}

        /// <summary>
        /// The ref parameters are only stored in the inherited fields that the private overload
        /// reads. Entries are visited in list order, and only those with CheckedObject set are
        /// copied.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }

	}

}
