// Stand-in for Behavior Designer's runtime variables (BehaviorDesigner.Runtime), which can't be
// had here: a behaviour tree's named shared variables, without the tree's tasks.
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public abstract class SharedVariable
    {
        public abstract void SetValue(object value);
    }

    public class SharedVariable<T> : SharedVariable
    {
        public T Value { get; set; }
        public override void SetValue(object value) => Value = (T)value;
    }

    public class BehaviorTree : MonoBehaviour
    {
        private Dictionary<string, SharedVariable> m_variables = new Dictionary<string, SharedVariable>();

        public SharedVariable GetVariable(string name) => m_variables.GetValueOrDefault(name);
        public void SetVariable(string name, SharedVariable variable) => m_variables[name] = variable;
        public void SetVariableValue(string name, object value) => m_variables[name].SetValue(value);
    }
}
