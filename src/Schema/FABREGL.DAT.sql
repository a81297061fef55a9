create table dummy(x integer);
