<%@ Page Language="C#" Inherits="pages_backup_db" %>
<html><head><title>Back up database</title></head><body><h1>Back up database</h1></body></html>
