/*
 * Serves the list of common penalty lengths as a JSON token value. The lazily created nested
 * content object reads the owner's CommonPenaltyLengthOptions and PenaltyListController each time
 * GetContent runs. Each penalty length becomes a display string from the controller's time
 * formatter plus a raw tick count.
 */
using System;
using System.Collections.Generic;
using GALRARIX.PenaltyComponents;
using GALRARIX.Timing;
using Newtonsoft.Json;
using Microsoft.VisualBasic;

namespace GALRARIX.HttpRemote2
{
    class TokenContentPenaltyList
    {
        CommonPenaltyLengthOption m_oCommonPenaltyLengthOptions;
        PenaltyList.ExternalController m_oPenaltyListController;

        CommonPenaltyLengthListJson m_oContentCommonPenaltyLengthListJson;

        public TokenContentPenaltyList()
        {
        }

        public CommonPenaltyLengthOption CommonPenaltyLengthOptions
        {
            get { return m_oCommonPenaltyLengthOptions; }
            set { m_oCommonPenaltyLengthOptions = value; }
        }

        public PenaltyList.ExternalController PenaltyListController
        {
            get { return m_oPenaltyListController; }
            set { m_oPenaltyListController = value; }
        }

        /// <summary>
        /// Created on first read and reused afterwards; it holds no copy of the options or the
        /// controller.
        /// </summary>
        public CommonPenaltyLengthListJson ContentCommonPenaltyLengthListJson
        {
            get 
            {
                if (m_oContentCommonPenaltyLengthListJson == null)
                {
                    m_oContentCommonPenaltyLengthListJson = new CommonPenaltyLengthListJson(this);
                }
                return m_oContentCommonPenaltyLengthListJson; 
            }
        }

        public class CommonPenaltyLengthListJson: ITokenContent
        {
            TokenContentPenaltyList m_oTokenContentPenaltyList;

            /// <summary>
            /// Serialized through its public fields as an object with DisplayTime and TimeTicks
            /// keys.
            /// </summary>
            class CommonPenaltyLength
            {
                public string DisplayTime;
                public long TimeTicks;

                public CommonPenaltyLength(string DisplayTime, long TimeTicks)
                {
                    this.DisplayTime = DisplayTime;
                    this.TimeTicks = TimeTicks;

                }
            }

            internal CommonPenaltyLengthListJson(TokenContentPenaltyList TheTokenContentPenaltyList)
            {
                m_oTokenContentPenaltyList = TheTokenContentPenaltyList;
            }

            /// <summary>
            /// Returns an empty JSON array when the owner, the options or their length list is
            /// missing, and skips null list items; otherwise the order follows the options list.
            /// </summary>
            public string GetContent()
            {
                List<CommonPenaltyLength> PenaltyLengthList = new List<CommonPenaltyLength>();

                if (m_oTokenContentPenaltyList == null)
                {
                    return CommonPenaltyLengthListToJson(PenaltyLengthList);
                }

                CommonPenaltyLengthOption TheCommonPenaltyLengthOptions = m_oTokenContentPenaltyList.CommonPenaltyLengthOptions;

                if ((TheCommonPenaltyLengthOptions == null) || (TheCommonPenaltyLengthOptions.PenaltyLengths == null))
                {
                    return CommonPenaltyLengthListToJson(PenaltyLengthList);
                }

                foreach (CommonPenaltyLengthOptionListItem pl in TheCommonPenaltyLengthOptions.PenaltyLengths)
                {
                    if (pl == null)
                    {
                        continue;
                    }
                    
                    // TimeTicks is TimeSpan.Ticks, counted in 100-nanosecond units, so a
                    // two-minute penalty is sent as 1200000000 alongside its formatted text.
                    PenaltyLengthList.Add(new CommonPenaltyLength(GetDisplayTime(pl.PenaltyLength.Value), pl.PenaltyLength.Value.Ticks));
                }
                return JsonConvert.SerializeObject(PenaltyLengthList);
            }

            /// <summary>
            /// Without a controller or formatter the display text is empty, while the ticks are
            /// still sent. Formatting uses the count-down direction with false as the third
            /// argument, and surrounding spaces are trimmed.
            /// </summary>
            private string GetDisplayTime(TimeSpan PenaltyTime)
            {
                if (m_oTokenContentPenaltyList.PenaltyListController == null)
                {
                    return "";
                }

                if (m_oTokenContentPenaltyList.PenaltyListController.PenaltyTimeFormatter == null)
                {
                    return "";
                }

                return Strings.Trim(m_oTokenContentPenaltyList.PenaltyListController.PenaltyTimeFormatter.Format(PenaltyTime, TimeKeeper.CountDirectionEnum.Down, false));
            }

            private string CommonPenaltyLengthListToJson(List<CommonPenaltyLength> TheCommonPenaltyLengthList)
            {
                return JsonConvert.SerializeObject(TheCommonPenaltyLengthList);
            }
        }
    }
}
