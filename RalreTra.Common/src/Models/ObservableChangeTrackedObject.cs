/*
 * Adds per-property dirty tracking on top of the MvvmLight observable base. Derived classes route
 * property writes through Set, which records a property name the first time its value really
 * changes, comparing arrays by content. IsDirty and IsPropertyDirty read that record, and
 * CleanupDirtyFlags empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RalreTra.Common.Interfaces;
using GalaSoft.MvvmLight;

namespace RalreTra.Common.Models
{
    public class ObservableChangeTrackedObject : ObservableObject, IChangeTracked
    {
        private readonly Dictionary< string , bool > _dirtyProperties = new Dictionary< string , bool >();

        protected bool Set< T >( Expression< Func< T > > propertyExpression, ref T field, T newValue )
        {
            var lambda = propertyExpression.Body as MemberExpression;

            // The comparison runs before base.Set, because base.Set overwrites the field. base.Set
            // uses its own default comparison, so a new array with equal contents is still stored
            // and announced but is not marked dirty.
            var isChangedValue = !Equals( field, newValue );

            var result = base.Set( propertyExpression, ref field, newValue );

            var name = lambda.Member.Name;
            // A name is recorded once and stays even if the value returns to what it was. Changing
            // Name from a to b and back to a still reports dirty.
            if ( isChangedValue && lambda != null && !_dirtyProperties.ContainsKey( name ) )
            {
                _dirtyProperties.Add( name , true );
            }

            return result;
        }

        private bool Equals< T >( T x, T y )
        {
            if ( x == null && y == null )
            {
                return true;
            }
            if ( x == null || y == null )
            {
                return false;
            }

            Type type = typeof( T );
            if ( type.IsValueType )
            {
                return object.Equals( x , y );
            }

            // Arrays are compared element by element through this method with T as object, so
            // nested arrays are compared by reference. An array {1,2} and a new {1,2} count as
            // equal.
            if ( type.IsArray )
            {
                if ( ( x as Array ).Length != ( y as Array ).Length )
                {
                    return false;
                }

                var xa = x as Array;
                var ya = y as Array;
                for ( var index = 0; index < xa.Length; index++ )
                {
                    if ( !Equals( xa.GetValue( index ) , ya.GetValue( index ) ) )
                    {
                        return false;
                    }
                }
                return true;
            }

            return EqualityComparer< T >.Default.Equals( x , y );
        }

        public bool IsDirty
        {
            get { return _dirtyProperties.Any(); }
        }

        public bool IsPropertyDirty< T >( Expression< Func< T > > propertyExpression )
        {
            var lambda = propertyExpression.Body as MemberExpression;

            if ( lambda != null )
            {
                var name = lambda.Member.Name;
                return _dirtyProperties.ContainsKey( name );
            }

            return false;
        }

        public void CleanupDirtyFlags()
        {
            _dirtyProperties.Clear();
        }
    }
}
