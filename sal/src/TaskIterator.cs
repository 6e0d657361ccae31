/*
 * Walks a project's tasks, or one task's child tasks, depth first, so each task comes before its
 * children and the children come before its next sibling. Children are handled by a nested
 * TaskIterator that Next delegates to until it runs out. Callers check HasNext before every call
 * to Next.
 */
using System;

namespace sal
{
    public class TaskIterator
    {
        /// <summary>
        /// Only one of _Project and _Task is set, by whichever constructor ran. That one decides
        /// which list the sibling index walks.
        /// </summary>
        private Project _Project;
        private int _Index;
        private Task _NextTask;

        private Task _Task;
        private TaskIterator _Iterator;
        
        public TaskIterator(Project aProject)
        {
            _Project = aProject;

            if (_Project.Tasks.Count > 0)
            {
                _Index = 0;
                _NextTask = _Project.Tasks[_Index];
            }
            else
            {
                _Index = -1;
                _NextTask = null;
            } 
        }
        
        public TaskIterator(Task aTask)
        {
            _Task = aTask;

            if (_Task.ChildTasks.Count > 0)
            {
                _Index = 0;
                _NextTask = _Task.ChildTasks[_Index];
            }
            else
            {
                _Index = -1;
                _NextTask = null;
            } 
        }
                
        public Boolean HasNext
        {
            get
            {
                return _NextTask != null || _Iterator != null;
            }
        }

        public Task Next()
        {
            Task lTask;

            // The nested walk goes first, so children come before the next sibling. Example: tasks
            // A and B, where A has one child A1. Next returns A and starts a child walk, then A1
            // (that walk ends and is dropped), then B, after which HasNext is false.
            if (_Iterator != null)
            {
                lTask = _Iterator.Next();
                
                if (!_Iterator.HasNext)
                    _Iterator = null;
            }
            else
            {	
                // When HasNext is false, lTask is null here and the ChildTasks access below
                // throws.
                lTask = _NextTask;
                
                if (lTask.ChildTasks != null && lTask.ChildTasks.Count > 0)
                    _Iterator = new TaskIterator(_NextTask);
                
                // The sibling lists are re-read by index on every step rather than captured once.
                _Index++;
                if (_Project != null)
                {
                    if (_Index < _Project.Tasks.Count)
                        _NextTask = _Project.Tasks[_Index];
                    else
                        _NextTask = null;
                }
                else if (_Task != null)
                {
                    if (_Index < _Task.ChildTasks.Count)
                        _NextTask = _Task.ChildTasks[_Index]; 
                    else
                        _NextTask = null;
                }
            }
            
            return lTask;
        }
    }
}
