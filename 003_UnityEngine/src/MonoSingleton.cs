/*
 * Base for MonoBehaviour singletons that also splits setup into a one-time OnInit and listener
 * hooks tied to enable and disable. Instance returns the component stored by Awake, or searches
 * the scene when none is stored.
 */
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : Component
{
	protected static T m_instance;
	public static T Instance
	{
		get{
			if((object)m_instance==null)
			{
				MonoSingleton<T>.m_instance=FindObjectOfType<T>();
			}
			return MonoSingleton<T>.m_instance;
		}
	}
	
	protected virtual void Awake()
	{
		// Each Awake overwrites the stored instance, so the last component of this type to wake
		// becomes Instance.
		MonoSingleton<T>.m_instance=this as T;
	}
	
	private bool mIsInit;
	
	/// <summary>
	/// Monobehaviour.Start函数会在OnEnable函数之后执行，
	/// 而OnEnable在对象设置为Active时才会被调用，
	/// 所以使用这种方式初始化的逻辑可以在对象Active时做为重新初始化的逻辑，
	/// 当对象多次设置为Active状态时，不会多次执行初始化函数OnInit
	/// </summary>
	public void Start()
	{
		OnInit();
		mIsInit = true;
		OnAddListener();
	}
	protected virtual void OnInit()
	{
		
	}
	public virtual void OnEnable()
	{
		// On first activation OnEnable runs before Start, so Start adds the listeners then; later
		// enables re-add them here.
		if (mIsInit)
		{
			OnAddListener();
		}
	}
	protected virtual void OnAddListener()
	{
		
	}
	public virtual void OnDisable()
	{
		if (mIsInit)
		{
			OnRemoveListener();
		}
	}
	protected virtual void OnRemoveListener()
	{
		
	}
}
