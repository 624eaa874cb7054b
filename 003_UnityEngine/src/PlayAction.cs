/*
 * Base for a step run by PlayActionQueueManager: Exec marks it DOING and calls OnExec, and the
 * step stays current until IsDone marks it DONE.
 */
using UnityEngine;

public abstract class PlayAction
{
	
	protected ExecutorStatus status;
	
	public ExecutorStatus isExecutorStatus{
		get{return status;}
	}
	
	private string _name;
	public string name{get{return _name;}}
	
	public PlayAction(string name)
	{
		_name = name;
	}
	
	public void Exec()
	{
		status = ExecutorStatus.DOING;
		OnExec();
	}
	
	public virtual void IsDone()
	{
		status = ExecutorStatus.DONE;
	}

    protected abstract void OnExec();
}
