<%@ Application Language="C#" Inherits="Palladium.WebAPI.WebApiApplication" %>
