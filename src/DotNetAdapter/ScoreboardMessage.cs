/*
 * Pairs a target name with a payload; the list type groups several messages.
 */
using System.Collections.Generic;

namespace GALRARIX.NetworkScoreboardComponents
{
    public class ScoreboardMessage
    {
        public string Target;
        public object Payload;
    }

    public class ScoreboardMessageList : List<ScoreboardMessage>
    {
    }
}
