/*
 * Reuse pools: ObjectPool queues returned objects and hands them out before creating new ones with
 * new T(), and GameObjectPool does the same for scene objects, cloning a template when its queue
 * is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObjectPool<T> where T : class, new()
{
	protected Queue<T> m_queue;

	public ObjectPool()
	{
		m_queue = new Queue<T>();
	}

	public ObjectPool(int count)
	{
		m_queue = new Queue<T>(count);
	}

	public virtual void Recycle(T item)
	{
		// An item already queued is not added twice, so it cannot be handed to two callers.
		if(!m_queue.Contains(item))
		{
			m_queue.Enqueue(item);
		}
	}

	public virtual T Get()
	{
		if(m_queue.Count > 0)
			return m_queue.Dequeue();
		else
			return new T();
	}
	
}

public class GameObjectPool : ObjectPool<GameObject>
{
	private GameObject templete;
	
	public GameObjectPool()
	{}
	
	public void SetTemplete(GameObject item)
	{
		this.templete = item;
	}
	
	public override void Recycle (GameObject item)
	{
		base.Recycle (item);
		// Recycled objects are deactivated, and Get returns queued ones still inactive.
		item.SetActive(false);
	}

	public override GameObject Get ()
	{
		// Without a template Get returns null, even when recycled objects are queued.
		if(templete == null)
		{
			Debug.Log("you have not set a templete.");
			return null;
		}
		if(m_queue.Count > 0)
			return m_queue.Dequeue();

		return GameObject.Instantiate(templete);
	}
	
}
