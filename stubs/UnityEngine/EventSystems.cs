// Stand-in of the Unity engine: UnityEngine.EventSystems (pointer handler interfaces, PointerEventData, UIBehaviour, EventSystem).
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

    public class PointerEventData
    {
        public GameObject pointerPress { get; set; }
        public PointerEventData(EventSystem eventSystem) { }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void OnDisable() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    // One event system for the whole player; it only remembers the selected object.
    public class EventSystem : UIBehaviour
    {
        static EventSystem instance;
        public static EventSystem current
        {
            get
            {
                // Unlike Unity, where current is null while no EventSystem is active, reading
                // current here creates one on an "EventSystem" object the first time and keeps it
                // through scene loads.
                if (instance == null)
                {
                    var go = new GameObject("EventSystem");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<EventSystem>();
                }
                return instance;
            }
        }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
    }
}
