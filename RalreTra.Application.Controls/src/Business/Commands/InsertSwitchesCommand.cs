/*
 * Adds a batch of switches to Domain. When CallServer is set, the batch is registered on the
 * server by IP or by MAC, and each returned switch's values are copied onto the matching caller
 * object. Switches not already in Domain are flagged IsNew, added, and announced in a single Add
 * event. Any exception is logged and yields 0.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Controller.Utils;

namespace RalreTra.Application.Controls.Business.Commands
{
    class InsertSwitchesCommand : DomainCommandBase<InsertSwitchesCommandModel, int>
    {
        private readonly IDiscoveryFacade _discoveryService;

        public InsertSwitchesCommand(CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService) : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }

        protected override int ExecuteInner(InsertSwitchesCommandModel model)
        {
            // An empty batch returns 0 before any server call or event.
            if (!model.Entities.Any())
            {
                return 0;
            }

            try
            {
                List<SwitchlistObject> switchlistObjects;

                if (model.CallServer)
                {
                    // One entity without a usable MAC (null, empty or "?") sends the whole batch
                    // by IP; otherwise the whole batch goes by MAC.
                    if (model.Entities.Any(sw => string.IsNullOrEmpty(sw.MacAddress) || sw.MacAddress == "?"))
                    {
                        switchlistObjects = _discoveryService.AddSwitchListToDbByIP(model.Entities);
                    }
                    else
                    {
                        switchlistObjects = _discoveryService.AddSwitchListToDbByMAC(model.Entities);
                    }
                    foreach (var sw in switchlistObjects)
                    {
                        if(string.IsNullOrEmpty(sw.MacAddress) || sw.MacAddress == "?")
                        {
                            // A returned switch without a MAC matches the first caller entity that
                            // shares a valid IPv4, active IPv6 or link-local IPv6 address with it.
                            var switchlistObject = model.Entities.FirstOrDefault(s => (s.IpAddress == sw.IpAddress && !Checks.IsEmptyOrInvalidIPAddress(s.IpAddress))
                                                        || (s.ActiveIPv6Address == sw.ActiveIPv6Address && !Checks.IsEmptyOrInvalidIPAddress(s.ActiveIPv6Address))
                                                        || (s.IPv6LinkLokalAddress == sw.IPv6LinkLokalAddress && !Checks.IsEmptyOrInvalidIPAddress(s.IPv6LinkLokalAddress)));
                            
                            if (switchlistObject != null)
                            {
                                AutoMapper.Mapper.Map(sw, switchlistObject);
                            }
                        }
                        else
                        {
                            // A returned switch with a MAC matches by MAC equality; a returned
                            // switch that matches nothing is left uncopied.
                            var switchlistObject = model.Entities.FirstOrDefault(s => s.MacAddress == sw.MacAddress);

                            if (switchlistObject != null)
                            {
                                AutoMapper.Mapper.Map(sw, switchlistObject);
                            }
                        }
                    }
                }
                else
                {
                    switchlistObjects = model.Entities;
                }

                // On the server path these are the server-returned objects, not model.Entities.
                // Except removes those Domain already holds, using SwitchlistObject's equality,
                // and also drops duplicates within the list.
                var newSwitches = switchlistObjects.Except(Domain.Switches).ToArray();

                if (newSwitches.Any())
                {
                    foreach (var item in newSwitches)
                    {
                        item.IsNew = true;
                    }

                    Domain.Switches.AddRange(newSwitches);

                    Messenger.Send(new DomainChangedEvent<SwitchlistObject>(EntityState.Add, newSwitches));
                }

                // Counts the submitted entities, not the ones added; for example, 5 submitted with
                // 2 already known returns 5.
                return model.Entities.Count; 
            }
            catch (Exception e)
            {
                // Changes made to Domain before the exception are kept.
                Logger.Error(e);
                return 0;
            }
        }
    }
}
