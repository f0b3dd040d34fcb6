using UnityEngine;

/* This is a singleton wrapper. Can be instanciated once,
 * Usetul for gameObjects or components where instance is difficult to set.
 * DO NOT inherit from UnitySingletonPersistent without setting proper values to Awake()
 * For example : public class BubbleManager : UnitySingletonPersistent<BubbleManager> {}
 */ 

public class UnitySingletonPersistent<T> : MonoBehaviour where T : Component 
{
    private static T instance;
 
	public static T Instance
	{
        get
	    {
            // If an instance already exists, return it
            if (instance != null)
            {                
				return instance;
            }

            // Else seekfor the instance.
            instance = FindObjectOfType<T>();
            // A found object is cached without the duplicate check.
            if (instance != null)
            {                
                return instance;
            }

            // Some (not awake) GameObjects without singleton calls this function. So create a new GameObject.
            GameObject obj = new GameObject(); 
			// Fallback object is hidden and not saved with the scene.
			obj.hideFlags = HideFlags.HideAndDontSave;
			
			instance = obj.AddComponent<T>();
			return instance;
        }
    }
	
	public virtual void Awake() 
	{
		// Runs before the check, so the first copy survives scene loads; later copies destroy
		// their whole GameObject. The copy the getter already found is the first one.
		DontDestroyOnLoad(gameObject);
        if (instance == null || instance == this) 
		{
			instance = this as T; 
		}
		else
		{
			Destroy(gameObject);
		}
    }
}
