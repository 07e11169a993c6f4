-- The site's schema, loaded on the database's first start.
create table users (id serial primary key, name text unique not null, password text not null, comp_id int not null);
-- A user's view and add rights per screen number, as the pages pass it to VerifyPermission.
create table rights (user_id int references users (id), screen int, can_view boolean not null, can_add boolean not null, primary key (user_id, screen));
create table items (id serial primary key, name text not null, comp_id int not null, cost numeric not null default 0);
create table units (id serial primary key, name text not null);
create table unit_item (item_id int references items (id), unit_id int references units (id), u_val numeric not null, primary key (item_id, unit_id));
-- The stock at hand per item and branch, in the item's base unit.
create table item_balance (item_id int references items (id), br_id int, qty numeric not null, primary key (item_id, br_id));

-- The first user, with every right.
insert into users (name, password, comp_id) values ('admin', 'admin', 1);
insert into rights select id, screen, true, true from users, unnest(array[1, 2, 3, 4, 6, 7, 8, 10, 11, 15, 16, 17, 22, 23, 25]) screen;
