/*
 * A named list type for Rule items, adding no members of its own.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class RuleList : List<Rule>
    {
    }
}
