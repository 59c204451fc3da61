/*
 * Holds a user's role, name and whether they entered, with Clone returning a separate instance
 * that carries the same three values.
 */
using FenvaTix.Core;
using CoreApi = FenvaTix.Core.CoreApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class ObserverAction
    {
        public CoreApi.AppUserType RoleType;
        public string Name;
        public bool IsEnter;

        public ObserverAction() { }

        public ObserverAction(CoreApi.AppUserType roleType, string name, bool isEnter)
        {
            RoleType = roleType;
            Name = name;
            IsEnter = isEnter;
        }

        /// <summary>
        /// Copies the field values; Name shares the same immutable string.
        /// </summary>
        public ObserverAction Clone()
        {
            return new ObserverAction()
            {
                RoleType = RoleType,
                Name = Name,
                IsEnter = IsEnter
            };
        }
    }
}
