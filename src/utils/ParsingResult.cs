/*
 * Holds one parsed query response: its result kind, IdGare and IdVille, and the list items
 * endQuery displays.
 */
using System.Collections.Generic;
using static MichyPrima.ManilaDotNetSDK.KListControl;
using fr.talvatec.transit.enums;

namespace fr.talvatec.transit.utils
{
    public class ParsingResult
    {
    	public ResultType ResultType { get; set; }
    	public string IdGare { get; set; }
    	public string IdVille { get; set; }
        public List<IKListItem> Results = new List<IKListItem>();
    }
}
