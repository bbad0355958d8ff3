using System;
using System.Collections.Generic;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// Base task with a static registry keyed on task code and type.
    /// </summary>
    public class AllLib : ITask
    {
        /// <summary>
        /// Set through Host; PostMessage and SendQuery need it set first.
        /// </summary>
        protected ISystemCall _system;
        protected int _Code = 0;
        public void RegisterThis()
        {
            //cache the code
            LibCodeTested = Code;
            //cache the type
            LibTypeTested = this.GetType();
            //to check any code collision
            ITask ExistingTask = _LibRepository.Find(TestCollision);
            // Same code with a different type name is an error, reported with the code in hex, for
            // example 0x1a as "001a".
            if (ExistingTask != null)
            {
                throw new Exception("Duplicate task declaration on code:" + LibCodeTested.ToString("x4") +
                    " between " + ExistingTask.GetType().ToString() + " and " + LibTypeTested.ToString());
            }

            //Register the library only when the declaration doesnt exist
            if (!_LibRepository.Exists(TestExist))
            {
                // A second registration of the same code and type is ignored, so repeated calls
                // are harmless.
                _LibRepository.Add(this);
            }
        }//RegisterThis

        /// <summary>
        /// Mandatory static repository for all applications
        /// </summary>
        static List<AllLib> _LibRepository = new List<AllLib>();
        /// <summary>
        /// The predicates below read these statics, so registration is not safe from concurrent
        /// callers.
        /// </summary>
        static Int32 LibCodeTested = 0;
        static Type LibTypeTested = null;

        /// <summary>
        /// Collision happens when codes are the same but types are different
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static bool TestCollision(ITask A)
        {
            // Compares type names, so equal names in different assemblies do not count as a
            // collision.
            if (A.Code == LibCodeTested && LibTypeTested.ToString() != A.GetType().ToString())
            {
                return true;
            }
            return false;
        }//TestCollision

        /// <summary>
        /// True Existing means code and type are both the same
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static bool TestExist(ITask A)
        {
            if (A.Code == LibCodeTested && A.GetType() == LibTypeTested)
            {
                return true;
            }
            return false;
        }//TestExist

        /// <summary>
        /// Instance by code makes sense, only for those operations 
        /// for which they behave (mostly) the same
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static bool TestByCode(ITask A)
        {
            if (A.Code == LibCodeTested)
            {
                return true;
            }
            return false;
        }//TestByCode

        /// <summary>
        /// Send a message to the system root
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        protected IMessage PostMessage(IMessage Message)
        {
            // Posted with a null target.
            return _system.PostMessage(this, null, Message);
        }

        /// <summary>
        /// The child object
        /// </summary>
        protected ITask[] _child = new ITask[0];

        /// <param name="Target"></param>
        /// <param name="Query"></param>
        /// <returns></returns>
        protected IMessage SendQuery(ITask Target, IMessage Query)
        {
            return _system.SendQuery(this, Target, Query);
        }

        #region "ITask implementation"
        public virtual int Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }

        public virtual string Name
        {
            get
            {
                // Subclasses must override Name; the base getter always throws.
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public virtual ITask[] Child
        {
            get
            {
                return _child;
            }
        }

        public virtual ISystemCall Host
        {
            set
            {
                _system = value;
                // Children receive the same host, and their own setters pass it further down the
                // tree.
                for (Int32 i = 0; i < _child.Length; i++)
                {
                    _child[i].Host = _system;
                }
            }
            get
            {
                return _system;
            }
        }

        /// <param name="Message"></param>
        /// <returns></returns>
        public virtual IMessage TaskEntry(IMessage Message)
        {
            return null;
        }

        /// <param name="Query"></param>
        /// <returns></returns>
        public virtual IMessage TaskQuery(IMessage Query)
        {
            return null;
        }

        /// <summary>
        /// The base task has no states: reading always gives 0 and writes are ignored.
        /// </summary>
        public virtual Int32 CurrentState
        {
            get
            {
                return 0;
            }
            set
            {
            }

        }

        public virtual String CurrentStateName
        {
            get
            {
                return "";
            }
        }

        public virtual Int32[] MessageProduced
        {
            get
            {
                return _Produced;
            }
        }

        public virtual Int32[] MessageEaten
        {
            get
            {
                return _Eaten;
            }
        }

        public virtual Int32[] MessageServed
        {
            get
            {
                return _Served;
            }
        }

        /// <summary>
        /// Empty by default, so a plain task produces, eats and serves no message codes.
        /// </summary>
        protected Int32[] _Produced = new Int32[0];

        protected Int32[] _Eaten = new Int32[0];

        protected Int32[] _Served = new Int32[0];
        #endregion //"ITask members"
    }//class AllLib
}//namespace GALRIVIO.SystemFramework
