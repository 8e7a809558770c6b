/*
 * Provides a lock object with a Locked flag, a helper that runs a delegate under that lock and can
 * skip the delegate when the lock is busy, and Task extensions that check whether a task is still
 * alive or cancel and then dispose it. LockHelper sets Locked while it holds the monitor and
 * clears it in finally. Because of this, other callers passing wait = false can see that the lock
 * is held and return without blocking. DisposeEx finds the CancellationTokenSource to cancel
 * through an AsyncStateClass stored as the task's AsyncState.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// 锁对像
/// </summary>
public class LockObject
{
    /// <summary>
    /// This is the monitor target handed out by ObjLock; it is created once per instance, so each
    /// LockObject guards its own critical section.
    /// </summary>
    private object obj;

    /// <summary>
    /// 构造函数
    /// </summary>
    public LockObject()
    {
        obj = new object();
    }

    /// <summary>
    /// 锁对像
    /// </summary>
    public object ObjLock { get { return obj; } }

    /// <summary>
    /// 是否已经被锁
    /// </summary>
    public bool Locked { get; set; }
}

/// <summary>
/// 锁定指定对像
/// </summary>
public class LockHelper
{
    /// <summary>
    /// 委托有返回值
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public delegate T ActionEx<out T>();

    /// <summary>
    /// 锁定对像，异常会抛出
    /// </summary>
    /// <typeparam name="T">返回值类型</typeparam>
    /// <param name="obj">要锁定的对像</param>
    /// <param name="wait">是否等待</param>
    /// <param name="action">带返回值的委托</param>
    /// <returns>委托的返回值，未执行时返回默认值</returns>
    public static T Lock<T>(LockObject obj, bool wait, ActionEx<T> action)
    {
        // A null lock or delegate turns the call into a no-op that returns default(T), for example
        // null for a reference type or 0 for int.
        if (obj == null || action == null)
            return default(T);

        // When waiting is not requested and another caller is inside, the action is skipped
        // instead of blocking; Locked is read before the monitor is entered.
        if (!wait && obj.Locked)
            return default(T);

        lock (obj.ObjLock)
        {
            obj.Locked = true;
            try
            {
                return action();
            }
            catch
            {
                throw;
            }
            finally
            {
                // The flag is cleared in finally, so it is reset even when the action throws.
                obj.Locked = false;
            }
        }
    }

    /// <summary>
    /// 锁定对像,异常会抛出
    /// </summary>
    /// <param name="obj">要锁定的对像</param>
    /// <param name="wait">是否等待</param>
    /// <param name="action">参数不带返回值的委托</param>
    public static void Lock(LockObject obj, bool wait, Action action)
    {
        if (obj == null || action == null)
            return;

        // Follows the same skip rule as the generic overload, but since nothing is returned the
        // caller cannot tell whether the action ran.
        if (!wait && obj.Locked)
            return;

        lock (obj.ObjLock)
        {
            obj.Locked = true;
            try
            {
                action();
            }
            catch
            {
                throw;
            }
            finally
            {
                obj.Locked = false;
            }
        }
    }
}

/// <summary>
/// Task扩展函数
/// </summary>
public static class TaskExtend
{
    /// <summary>
    /// 扩展函数，Task是否正在运行
    /// </summary>
    /// <param name="task">Task本身</param>
    /// <returns>是正在运行=true，不是正在运行=false</returns>
    public static bool IsAlive(this Task task)
    {
        if (task != null)
        {
            // Any state before a final one counts as alive; RanToCompletion, Faulted, Canceled and
            // a null task give false.
            if (task.Status == TaskStatus.Created ||
                task.Status == TaskStatus.WaitingForActivation ||
                task.Status == TaskStatus.WaitingToRun ||
                task.Status == TaskStatus.Running ||
                task.Status == TaskStatus.WaitingForChildrenToComplete)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 取消并释放Task
    /// </summary>
    /// <param name="task">Task本身</param>
    public static void DisposeEx(this Task task)
    {
        // Cancellation is requested only when the task carries an AsyncStateClass as its state and
        // its source is not already cancelled.
        if (task != null && task.AsyncState is AsyncStateClass)
        {
            try
            {
                AsyncStateClass asyncState = task.AsyncState as AsyncStateClass;
                if (asyncState.TokenSource != null && !asyncState.TokenSource.IsCancellationRequested)
                    asyncState.TokenSource.Cancel();
            }
            catch { }
        }
        try
        {
            // Task.Dispose throws if the task has not finished; that exception is swallowed, so a
            // task that is still running only receives the cancel signal.
            task.Dispose();
        }
        catch { }
    }
}

/// <summary>
/// 异步操作的状态类
/// </summary>
public class AsyncStateClass
{
    /// <summary>
    /// 带取消功能的线程
    /// </summary>
    public CancellationTokenSource TokenSource { get; set; }
}
