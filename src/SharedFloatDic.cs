using System.Collections.Generic;

namespace BehaviorDesigner.Runtime
{
    // A behaviour tree variable: a float for each key, such as a skill's cooldown start.
    public class SharedFloatDic : SharedVariable<Dictionary<string, float>>
    {
        public SharedFloatDic()
        {
            Value = new Dictionary<string, float>();
        }
    }
}
