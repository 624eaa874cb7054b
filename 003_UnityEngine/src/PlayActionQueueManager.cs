/*
 * Runs PlayAction steps one after another on an object that survives scene loads. Each frame while
 * the queue is started and playing, Update starts the next queued action when none is current and
 * drops the current one once it reports DONE. A finished action therefore leaves a one-frame gap
 * before the next starts.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class PlayActionQueueManager: MonoSingleton<PlayActionQueueManager>{

	private PlayAction action;
	bool _isStart;
	public bool isStart{
		get {return _isStart;}
	}
	Queue<PlayAction> playerActionQueue = new Queue<PlayAction>();
	bool _isPlaying = true;
	
	//开启队列
	public void StartQueue()
	{
		// Starting leaves the queue paused and empty; Play must be called before any action runs.
		_isStart = true;
		_isPlaying = false;
		Clear();
	}
	
	//暂停队列
	public void Pause()
	{
		if(!_isStart) return;
		_isPlaying = false;
	}
	
	//继续执行队列
	public void Play()
	{
		if(!_isStart)return;
		_isPlaying = true;
	}
	
	//结束队列
	public void Over()
	{
		_isStart = false;
		_isPlaying = false;
		
		Clear();
	}
	
	//清除队列
	public void Clear()
	{
		action = null;
		playerActionQueue.Clear();
	}
	
	public void Update(){
		if(!_isStart) return ;
		if(!_isPlaying) return ;
		if(action == null)
		{
			exec();
		}
		else
		{
			// An action whose status is still NONE is replaced by the next queued one, if any.
			if(action.isExecutorStatus == ExecutorStatus.NONE){
				exec();
			}
			else if(action.isExecutorStatus == ExecutorStatus.DONE){
				action = null;
			}
		}
	}
	
	
	//执行队列
	public void exec()
	{
		if(!IsHaveElement())return ;
		action = Get();
		if(action !=null)
		{
			action.Exec();
		}
	}
	
	//以下皆为固定操作
	public void Add(PlayAction action)
	{
		// Actions added while the queue is not started are dropped.
		if(!isStart) return;
		playerActionQueue.Enqueue(action);
	}
	
	public PlayAction Get()
	{
		return playerActionQueue.Dequeue();
	}
	
	public bool IsHaveElement()
	{
		if(playerActionQueue.Count > 0)
			return true;
		return false;
	}
	
	//判断麻将行为队列当前间否是某麻将行为，以便设置该麻将行为为完成
	public void isDoneAction(Type ActionType)
	{
		if(action == null) 
			return ;
		// The type must match exactly; a subclass of ActionType does not count.
		if(!action.GetType().Equals(ActionType))
			return ;
		action.IsDone();
	}

    internal static void Init()
    {
        GameObject go = new GameObject("PlayActionQueueManager");
        go.AddComponent<PlayActionQueueManager>();
        GameObject.DontDestroyOnLoad(go);
  
    }
}
