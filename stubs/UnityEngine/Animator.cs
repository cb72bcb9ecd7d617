// Stand-in of the Unity engine: the animator. The controller's part (its states and what leads where) comes from the host.
namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Move(name);
        }

        public void SetBool(string name, bool value)
        {
            if (value)
            {
                Move(name);
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(state);
        }

        // Moves to the state that the table names for the parameter; without an entry the state stays.
        void Move(string name)
        {
            if (table.TryGetValue(name, out string next))
            {
                state = next;
            }
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string name;

        internal AnimatorStateInfo(string name)
        {
            this.name = name;
        }

        public bool IsName(string name)
        {
            return this.name == name;
        }
    }
}
