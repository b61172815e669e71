using System.Collections.Generic;
using devDept.Eyeshot.Entities;

namespace TalsaFen.ModelGl
{
  ///<summary>
  ///Delegated method to specific event executed before an entity is attempting to be added in ModelDesign.
  ///</summary>
  ///<param name="sender">Object that issued the event executed before an entity is attempting to be added in ModelDesign.</param>
  ///<param name="entity">Entity attempting to be added in ModelDesign.</param>
  ///<param name="edit">Denotes whether the entity is being added in edit mode or not.</param>  
  public delegate bool BeforeEntityAdd(object sender, Entity entity, bool edit);

  ///<summary>
  ///Delegated method to specific event executed after an entity has been added in ModelDesign.
  ///</summary>
  ///<param name="sender">Object that issued the event executed after an entity has been added in ModelDesign.</param>
  ///<param name="entity">Entity added in ModelDesign.</param>
  ///<param name="edit">Denotes whether the entity is being added in edit mode or not.</param>  
  public delegate void AfterEntityAdd(object sender, Entity entity, bool edit, Entity modified);

  /// <summary>
  /// Delegate for modifications of viewports
  /// </summary>
  /// <param name="viewport">New viewport</param>
  /// <param name="position">Viewport Position</param>
  public delegate void NewViewport(ModelViewport viewport, int position);

  /// <summary>
  /// Delegated method for specific event executed after an entity has been transformed.
  /// </summary>
  public delegate void AfterTransformation(List<Entity> entities, bool copy);

  /// <summary>
  /// Delegated method for specific event executed before an entity has been transformed.
  /// </summary>
  public delegate bool BeforeTransformation(object sender, List<Entity> entities, bool copy);
}
