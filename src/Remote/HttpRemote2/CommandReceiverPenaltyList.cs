/*
 * Handles JSON commands for a list of penalties: listing them, and removing, starting, stopping,
 * adding or editing one. Each command is applied to the optional penalty list controller when one
 * is set, then announced through a matching event so other code can react or, for listing, build
 * the reply. Penalties are addressed by their Id string, found by a linear search that yields both
 * the list index and the penalty's controller. Only "get-penalties" stores a response, which the
 * base class then returns to the caller.
 */
using System;
using System.Collections.Generic;

namespace GALRARIX.HttpRemote2
{
    internal class CommandReceiverPenaltyList : CommandReceiverGeneric<CommandReceiverPenaltyList.CommandData>
    {
        /// <summary>
        /// Not every field is used by every action. Remove, start and stop read only PenaltyId, add
        /// reads the player and time fields, and edit reads all of them. Times are TimeSpan ticks
        /// of 100 nanoseconds, so 1,200,000,000 means two minutes.
        /// </summary>
        public class CommandData
        {
            public string Action;
            public string PenaltyId;
            public string PlayerNumber;
            public long PenaltyTimeTicks;
            /// <summary>
            /// When true, editing clears the time instead of setting it from PenaltyTimeTicks.
            /// </summary>
            public bool PenaltyTimeEmpty;
        }

        public event GetPenaltiesEventHandler GetPenalties;
        public event RemovePenaltyEventHandler RemovePenalty;
        public event StartPenaltyEventHandler StartPenalty;
        public event StopPenaltyEventHandler StopPenalty;
        public event AddPenaltyEventHandler AddPenalty;
        public event EditPenaltyEventHandler EditPenalty;

        /// <summary>
        /// Carries the reply for "get-penalties". Handlers may read, fill or replace Response
        /// before it is sent back.
        /// </summary>
        public class GetPenaltiesEventArgs : EventArgs
        {
            private ResponseGetPenalties m_oResponse = null;

            public GetPenaltiesEventArgs()
            {
                // Nothing to do.
            }

            public ResponseGetPenalties Response
            {
                get { return m_oResponse; }
                set { m_oResponse = value; }
            }
        }

        public class ResponseGetPenalties
        {
            public ResponseGetPenaltiesPenaltyList Penalties;
        }

        public class ResponseGetPenaltiesPenaltyList : System.Collections.Generic.List<ResponseGetPenaltiesPenalty>
        {
            // Nothing to do.
        }

        /// <summary>
        /// One serialized entry per penalty, holding both the raw ticks and the formatted time
        /// text, plus whether its timer is running.
        /// </summary>
        public class ResponseGetPenaltiesPenalty
        {
            public string Id;
            public string PlayerNumber;
            public long PenaltyTimeTicks;
            public bool PenaltyTimeEmpty;
            public string PenaltyTimeFormatted;
            public bool Running;
        }

        public class RemovePenaltyEventArgs
        {
            private string m_sRemovePenaltyId;

            public RemovePenaltyEventArgs(string RemovePenaltyId)
            {
                m_sRemovePenaltyId = RemovePenaltyId;
            }

            public object RemovePenaltyId
            {
                get { return m_sRemovePenaltyId; }
            }
        }

        public class StartPenaltyEventArgs
        {
            private string m_sStartPenaltyId;

            public StartPenaltyEventArgs(string StartPenaltyId)
            {
                m_sStartPenaltyId = StartPenaltyId;
            }

            public object StartPenaltyId
            {
                get { return m_sStartPenaltyId; }
            }
        }

        public class StopPenaltyEventArgs
        {
            private string m_sStopPenaltyId;

            public StopPenaltyEventArgs(string StopPenaltyId)
            {
                m_sStopPenaltyId = StopPenaltyId;
            }

            public object StopPenaltyId
            {
                get { return m_sStopPenaltyId; }
            }
        }

        public class AddPenaltyEventArgs
        {
            private GALRARIX.PenaltyComponents.PenaltyData m_oPenaltyData;

            public AddPenaltyEventArgs(GALRARIX.PenaltyComponents.PenaltyData PenaltyData)
            {
                m_oPenaltyData = PenaltyData;
            }

            public GALRARIX.PenaltyComponents.PenaltyData PenaltyData
            {
                get { return m_oPenaltyData; }
            }
        }

        public class EditPenaltyEventArgs
        {
            private string m_sPenaltyId;
            private GALRARIX.PenaltyComponents.PenaltyData m_oPenaltyData;

            public EditPenaltyEventArgs(string PenaltyId, GALRARIX.PenaltyComponents.PenaltyData PenaltyData)
            {
                m_sPenaltyId = PenaltyId;
                m_oPenaltyData = PenaltyData;
            }

            public string PenaltyId
            {
                get { return m_sPenaltyId; }
            }

            public GALRARIX.PenaltyComponents.PenaltyData PenaltyData
            {
                get { return m_oPenaltyData; }
            }
        }

        /// <summary>
        /// Pairs a penalty's position in the controller with its controller, because removal needs
        /// the index while start, stop and edit need the penalty itself.
        /// </summary>
        private class FindPenaltyResult
        {
            private int m_iPenaltyIndex;
            private GALRARIX.PenaltyComponents.Penalty.ExternalController m_oPenalty;

            public FindPenaltyResult(int PenaltyIndex, GALRARIX.PenaltyComponents.Penalty.ExternalController Penalty)
            {
                m_iPenaltyIndex = PenaltyIndex;
                m_oPenalty = Penalty;
            }

            public int PenaltyIndex
            {
                get { return m_iPenaltyIndex; }
            }

            public GALRARIX.PenaltyComponents.Penalty.ExternalController Penalty
            {
                get { return m_oPenalty; }
            }
        }

        /// <summary>
        /// Optional. When null, every command only raises its event.
        /// </summary>
        private GALRARIX.PenaltyComponents.PenaltyList.ExternalController m_oPenaltyListController = null;

        public CommandReceiverPenaltyList(string TheFieldName) : base(TheFieldName)
        {
            // Nothing to do.
        }

        public CommandReceiverPenaltyList(string TheFieldName, HttpRemoteServer TheServer) : base (TheFieldName, TheServer)
        {
            // Nothing to do.
        }

        /// <summary>
        /// The controller is set only after the base constructor has registered this receiver.
        /// </summary>
        public CommandReceiverPenaltyList(string TheFieldName, HttpRemoteServer TheServer, GALRARIX.PenaltyComponents.PenaltyList.ExternalController ThePenaltyListController) : base(TheFieldName, TheServer)
        {
            m_oPenaltyListController = ThePenaltyListController;
        }

        public GALRARIX.PenaltyComponents.PenaltyList.ExternalController PenaltyListController
        {
            get { return m_oPenaltyListController; }
            set { m_oPenaltyListController = value; }
        }

        protected override void ProcessDeserializedCommand(CommandData TheCommand)
        {
            // Null also arrives when the JSON failed to parse in the base class.
            if (TheCommand == null)
            {
                return;
            }
            // Created on every call, though only "get-penalties" uses it.
            GetPenaltiesEventArgs GetPenaltiesInfo = new GetPenaltiesEventArgs();
            FindPenaltyResult ExistingPenalty = null;
            switch (TheCommand.Action)
            {
                // Action strings are matched exactly. An unknown Action does nothing and raises no
                // event.
                case "get-penalties":
                    // Without a controller, Response stays null unless a GetPenalties handler
                    // supplies one.
                    if (m_oPenaltyListController != null)
                    {
                        GetPenaltiesInfo.Response = new ResponseGetPenalties();
                        GetPenaltiesInfo.Response.Penalties = new ResponseGetPenaltiesPenaltyList();
                        // Copies penalties in controller order. With no penalties the reply holds
                        // an empty list, not null. For example, a list of two penalties yields a
                        // two-entry list with index 0 first.
                        for (int i = 0; i <= m_oPenaltyListController.PenaltyCount - 1; i++)
                        {
                            GALRARIX.PenaltyComponents.Penalty.ExternalController ThePenalty = m_oPenaltyListController[i];
                            ResponseGetPenaltiesPenalty NewPenalty = new ResponseGetPenaltiesPenalty();
                            NewPenalty.Id = ThePenalty.Id;
                            NewPenalty.PlayerNumber = ThePenalty.PlayerNumberFormatted.Data;
                            NewPenalty.PenaltyTimeTicks = ThePenalty.PenaltyTimeController.LastTickTime.Ticks;
                            NewPenalty.PenaltyTimeEmpty = ThePenalty.PenaltyTimeController.IsEmpty;
                            NewPenalty.PenaltyTimeFormatted = ThePenalty.PenaltyTimeFormatted.Data;
                            NewPenalty.Running = ThePenalty.PenaltyTimeController.Running;
                            GetPenaltiesInfo.Response.Penalties.Add(NewPenalty);
                        }
                    }
                    if (GetPenalties != null)
                    {
                        GetPenalties(this, GetPenaltiesInfo);
                    }
                    // Read back after the handlers have run, so any change a handler made to
                    // Response is what the caller receives.
                    this.CommandResponse = GetPenaltiesInfo.Response;
                    break;
                case "remove-penalty":
                    // The lookup returns null both when the Id is unknown and when no controller
                    // is set. That is what keeps the next call from reaching a null controller.
                    // The event is raised either way.
                    ExistingPenalty = FindPenaltyInController(TheCommand.PenaltyId);
                    if(ExistingPenalty != null)
                    {
                        m_oPenaltyListController.RemovePenalty(ExistingPenalty.PenaltyIndex);
                    }
                    if(RemovePenalty != null)
                    {
                        RemovePenalty(this, new RemovePenaltyEventArgs(TheCommand.PenaltyId));
                    }
                    break;
                case "start-penalty":
                    ExistingPenalty = FindPenaltyInController(TheCommand.PenaltyId);
                    if (ExistingPenalty != null)
                    {
                        // Only the first penalty with a matching Id is affected.
                        ExistingPenalty.Penalty.PenaltyTimeController.StartRunning();
                    }
                    if (StartPenalty != null)
                    {
                        StartPenalty(this, new StartPenaltyEventArgs(TheCommand.PenaltyId));
                    }
                    break;
                case "stop-penalty":
                    ExistingPenalty = FindPenaltyInController(TheCommand.PenaltyId);
                    if (ExistingPenalty != null)
                    {
                        ExistingPenalty.Penalty.PenaltyTimeController.StopRunning();
                    }
                    if (StopPenalty != null)
                    {
                        StopPenalty(this, new StopPenaltyEventArgs(TheCommand.PenaltyId));
                    }
                    break;
                case "add-penalty":
                    // Built even without a controller, so the AddPenalty event still gets the
                    // data.
                    GALRARIX.PenaltyComponents.PenaltyData NewData = GetPenaltyDataFromCommand(TheCommand);
                    if(m_oPenaltyListController != null)
                    {
                        m_oPenaltyListController.AddPenalty(NewData);
                    }
                    if(AddPenalty != null)
                    {
                        // The same PenaltyData instance goes to the controller and to the event.
                        AddPenalty(this, new AddPenaltyEventArgs(NewData));
                    }
                    break;
                case "edit-penalty":
                    // UpdateData only goes to the event. The existing penalty is updated straight
                    // from the command fields below.
                    GALRARIX.PenaltyComponents.PenaltyData UpdateData = GetPenaltyDataFromCommand(TheCommand);
                    ExistingPenalty = FindPenaltyInController(TheCommand.PenaltyId);
                    if (ExistingPenalty != null)
                    {
                        ExistingPenalty.Penalty.PlayerNumberController.SetValue(TheCommand.PlayerNumber);
                        // Empty wins over ticks. With PenaltyTimeEmpty true the time is cleared
                        // and PenaltyTimeTicks is ignored. Otherwise the ticks are applied, so
                        // 600,000,000 ticks sets one minute.
                        if(TheCommand.PenaltyTimeEmpty)
                        {
                            ExistingPenalty.Penalty.PenaltyTimeController.ClearTime();
                        } else {
                            ExistingPenalty.Penalty.PenaltyTimeController.SetTime(new TimeSpan(TheCommand.PenaltyTimeTicks));
                        }
                    }
                    // Raised even when no penalty matched, and carries the requested Id.
                    if (EditPenalty != null)
                    {
                        EditPenalty(this, new EditPenaltyEventArgs(TheCommand.PenaltyId, UpdateData));
                    }
                    break;
                default:
                    break;
            }
        }

        private FindPenaltyResult FindPenaltyInController(string PenaltyId)
        {
            // No controller means no match, so callers treat it the same as an unknown Id.
            if (m_oPenaltyListController == null) { return null; }
            for (int i = 0; i <= m_oPenaltyListController.PenaltyCount - 1; i++)
            {
                GALRARIX.PenaltyComponents.Penalty.ExternalController CurrentPenalty = m_oPenaltyListController[i];
                // Ids are compared with ==, and the first match wins, so a later duplicate Id is
                // never reached.
                if (CurrentPenalty.Id == PenaltyId)
                {
                    return new FindPenaltyResult(i, CurrentPenalty);
                }
            }
            return null;
        }

        private GALRARIX.PenaltyComponents.PenaltyData GetPenaltyDataFromCommand(CommandData Command)
        {
            // Ticks become a TimeSpan unchanged, so 0 gives a zero time. Whether the penalty has
            // no time at all is carried separately by PenaltyTimeEmpty.
            GALRARIX.PenaltyComponents.PenaltyData Data = new GALRARIX.PenaltyComponents.PenaltyData()
            {
                PlayerNumber = Command.PlayerNumber,
                PenaltyTime = new TimeSpan(Command.PenaltyTimeTicks),
                PenaltyTimeEmpty = Command.PenaltyTimeEmpty
            };
            return Data;
        }

        /// <summary>
        /// Unlike the delegates in the number and string receivers, these take a plain Object
        /// sender.
        /// </summary>
        public delegate void GetPenaltiesEventHandler(Object sender, GetPenaltiesEventArgs e);
        public delegate void RemovePenaltyEventHandler(Object sender, RemovePenaltyEventArgs e);
        public delegate void StartPenaltyEventHandler(Object sender, StartPenaltyEventArgs e);
        public delegate void StopPenaltyEventHandler(Object sender, StopPenaltyEventArgs e);
        public delegate void AddPenaltyEventHandler(Object sender, AddPenaltyEventArgs e);
        public delegate void EditPenaltyEventHandler(Object sender, EditPenaltyEventArgs e);
    }
}
